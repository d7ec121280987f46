/*
 * Registers this assembly with the jsii runtime and declares the required Lambda settings (code,
 * role, runtime) under their jsii names. The Anchor constructor ties the package to the CDK
 * modules it relies on.
 */
using Amazon.JSII.Runtime.Deputy;

[assembly: JsiiAssembly("cdk-pull-request-builder", "0.1.0", "cdk-pull-request-builder-0.1.0.tgz")]

namespace CdkPullRequestBuilder
{
    namespace Internal.DependencyResolution
    {
        public class Anchor
        {
            /// <summary>
            /// Creates one Anchor from each of the six AWS CDK modules used here plus the core
            /// module, so constructing this Anchor makes all seven of those assemblies load.
            /// </summary>
            public Anchor()
            {
                new Amazon.CDK.AWS.CodeBuild.Internal.DependencyResolution.Anchor();
                new Amazon.CDK.AWS.CodeCommit.Internal.DependencyResolution.Anchor();
                new Amazon.CDK.AWS.Events.Internal.DependencyResolution.Anchor();
                new Amazon.CDK.AWS.Events.Targets.Internal.DependencyResolution.Anchor();
                new Amazon.CDK.AWS.IAM.Internal.DependencyResolution.Anchor();
                new Amazon.CDK.AWS.Lambda.Internal.DependencyResolution.Anchor();
                new Amazon.CDK.Internal.DependencyResolution.Anchor();
            }
        }
    }
    [JsiiInterface(typeof(ICommonFunctionProps), "cdk-pull-request-builder.CommonFunctionProps")]
    public interface ICommonFunctionProps
    {
        /// <summary>
        /// All three properties are get-only and carry no isOptional flag, so an implementer must
        /// supply each one.
        /// </summary>
        [JsiiProperty(name: "code", typeJson: "{\"fqn\":\"@aws-cdk/aws-lambda.Code\"}")]
        Amazon.CDK.AWS.Lambda.Code Code { get; }

        [JsiiProperty(name: "role", typeJson: "{\"fqn\":\"@aws-cdk/aws-iam.Role\"}")]
        Amazon.CDK.AWS.IAM.Role Role { get; }

        [JsiiProperty(name: "runtime", typeJson: "{\"fqn\":\"@aws-cdk/aws-lambda.Runtime\"}")]
        Amazon.CDK.AWS.Lambda.Runtime Runtime { get; }
    }
}
