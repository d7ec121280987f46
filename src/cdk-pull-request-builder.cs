/*
 * Describes the construct's inputs in three forms per settings type: an interface with each
 * property's jsii name and type, a by-value class that callers fill in, and an internal proxy
 * whose getters read from an object the jsii runtime holds by reference. PullRequestBuilder has no
 * members of its own here. Its constructors only pass their arguments to the base Construct, so no
 * resources are created in C# code. Optional properties fall back to null through default
 * interface getters.
 */
using Amazon.JSII.Runtime.Deputy;

namespace CdkPullRequestBuilder
{
    /// <summary>
    /// The by-value marker means an instance crosses to the runtime as its property values rather
    /// than as a reference to a .NET object.
    /// </summary>
    [JsiiByValue(fqn: "cdk-pull-request-builder.BuildFailureEmailProps")]
    public class BuildFailureEmailProps : CdkPullRequestBuilder.IBuildFailureEmailProps
    {
        /// <summary>
        /// Required in the jsii schema. isOverride true marks it as the implementation of the
        /// interface member.
        /// </summary>
        [JsiiProperty(name: "sourceEmailParam", typeJson: "{\"primitive\":\"string\"}", isOptional: false, isOverride: true)]
        public string SourceEmailParam
        {
            get;
            set;
        }

        /// <summary>
        /// Optional. If it is never set it stays null, which matches the interface default.
        /// </summary>
        [JsiiOptional]
        [JsiiProperty(name: "notificationEmailParam", typeJson: "{\"primitive\":\"string\"}", isOptional: true, isOverride: true)]
        public string NotificationEmailParam
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Stands in for an IBuildFailureEmailProps that the runtime returns by reference. It has no
    /// public constructor, and each instance wraps a ByRefValue.
    /// </summary>
    [JsiiTypeProxy(typeof(IBuildFailureEmailProps), "cdk-pull-request-builder.BuildFailureEmailProps")]
    internal sealed class BuildFailureEmailPropsProxy : DeputyBase, IBuildFailureEmailProps
    {
        private BuildFailureEmailPropsProxy(ByRefValue reference): base(reference)
        {
        }

        [JsiiProperty(name: "sourceEmailParam", typeJson: "{\"primitive\":\"string\"}", isOptional: false, isOverride: false)]
        public string SourceEmailParam
        {
            // Each read asks the runtime for the current value. Nothing is cached in this object.
            get => GetInstanceProperty<string>();
        }

        [JsiiOptional]
        [JsiiProperty(name: "notificationEmailParam", typeJson: "{\"primitive\":\"string\"}", isOptional: true, isOverride: false)]
        public string NotificationEmailParam
        {
            // May return null, since the property is optional on the runtime side.
            get => GetInstanceProperty<string>();
        }
    }

    /// <summary>
    /// None of the three properties is marked optional. They are still null until a caller assigns
    /// them, and nothing here checks that.
    /// </summary>
    [JsiiByValue(fqn: "cdk-pull-request-builder.CommonFunctionProps")]
    public class CommonFunctionProps : CdkPullRequestBuilder.ICommonFunctionProps
    {
        [JsiiProperty(name: "code", typeJson: "{\"fqn\":\"@aws-cdk/aws-lambda.Code\"}", isOptional: false, isOverride: true)]
        public Amazon.CDK.AWS.Lambda.Code Code
        {
            get;
            set;
        }

        [JsiiProperty(name: "role", typeJson: "{\"fqn\":\"@aws-cdk/aws-iam.Role\"}", isOptional: false, isOverride: true)]
        public Amazon.CDK.AWS.IAM.Role Role
        {
            get;
            set;
        }

        [JsiiProperty(name: "runtime", typeJson: "{\"fqn\":\"@aws-cdk/aws-lambda.Runtime\"}", isOptional: false, isOverride: true)]
        public Amazon.CDK.AWS.Lambda.Runtime Runtime
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Follows the same reference-wrapping pattern as BuildFailureEmailPropsProxy, but for the
    /// three function settings.
    /// </summary>
    [JsiiTypeProxy(typeof(ICommonFunctionProps), "cdk-pull-request-builder.CommonFunctionProps")]
    internal sealed class CommonFunctionPropsProxy : DeputyBase, ICommonFunctionProps
    {
        private CommonFunctionPropsProxy(ByRefValue reference): base(reference)
        {
        }

        [JsiiProperty(name: "code", typeJson: "{\"fqn\":\"@aws-cdk/aws-lambda.Code\"}", isOptional: false, isOverride: false)]
        public Amazon.CDK.AWS.Lambda.Code Code
        {
            // The type argument sets the .NET type that the runtime value is returned as.
            get => GetInstanceProperty<Amazon.CDK.AWS.Lambda.Code>();
        }

        [JsiiProperty(name: "role", typeJson: "{\"fqn\":\"@aws-cdk/aws-iam.Role\"}", isOptional: false, isOverride: false)]
        public Amazon.CDK.AWS.IAM.Role Role
        {
            get => GetInstanceProperty<Amazon.CDK.AWS.IAM.Role>();
        }

        [JsiiProperty(name: "runtime", typeJson: "{\"fqn\":\"@aws-cdk/aws-lambda.Runtime\"}", isOptional: false, isOverride: false)]
        public Amazon.CDK.AWS.Lambda.Runtime Runtime
        {
            get => GetInstanceProperty<Amazon.CDK.AWS.Lambda.Runtime>();
        }
    }

    [JsiiInterface(typeof(IBuildFailureEmailProps), "cdk-pull-request-builder.BuildFailureEmailProps")]
    public interface IBuildFailureEmailProps
    {
        [JsiiProperty(name: "sourceEmailParam", typeJson: "{\"primitive\":\"string\"}", isOptional: false)]
        string SourceEmailParam
        {
            get;
        }

        [JsiiOptional]
        [JsiiProperty(name: "notificationEmailParam", typeJson: "{\"primitive\":\"string\"}", isOptional: true)]
        string NotificationEmailParam
        {
            // This default getter lets an implementer leave the optional property out, in which
            // case it reads as null.
            get
            {
                return null;
            }
        }
    }

    [JsiiInterface(typeof(IPullRequestBuilderProps), "cdk-pull-request-builder.PullRequestBuilderProps")]
    public interface IPullRequestBuilderProps
    {
        /// <summary>
        /// Because it is a non-nullable bool, a PullRequestBuilderProps that never sets it sends
        /// false.
        /// </summary>
        [JsiiProperty(name: "enforceApproval", typeJson: "{\"primitive\":\"boolean\"}", isOptional: false)]
        bool EnforceApproval
        {
            get;
        }

        [JsiiProperty(name: "project", typeJson: "{\"fqn\":\"@aws-cdk/aws-codebuild.Project\"}", isOptional: false)]
        Amazon.CDK.AWS.CodeBuild.Project Project
        {
            get;
        }

        [JsiiProperty(name: "repo", typeJson: "{\"fqn\":\"@aws-cdk/aws-codecommit.Repository\"}", isOptional: false)]
        Amazon.CDK.AWS.CodeCommit.Repository Repo
        {
            get;
        }

        [JsiiOptional]
        [JsiiProperty(name: "buildFailureEmailSettings", typeJson: "{\"fqn\":\"cdk-pull-request-builder.BuildFailureEmailProps\"}", isOptional: true)]
        CdkPullRequestBuilder.IBuildFailureEmailProps BuildFailureEmailSettings
        {
            // Null means no build-failure email settings were given.
            get
            {
                return null;
            }
        }

        [JsiiOptional]
        [JsiiProperty(name: "lambdaRole", typeJson: "{\"fqn\":\"@aws-cdk/aws-iam.Role\"}", isOptional: true)]
        Amazon.CDK.AWS.IAM.Role LambdaRole
        {
            // Null means no Lambda role was supplied.
            get
            {
                return null;
            }
        }
    }

    /// <summary>
    /// The third argument lists the constructor parameters as JSON; its order must match the
    /// arguments that the constructor below passes.
    /// </summary>
    [JsiiClass(typeof(CdkPullRequestBuilder.PullRequestBuilder), "cdk-pull-request-builder.PullRequestBuilder", "[{\"name\":\"scope\",\"type\":{\"fqn\":\"@aws-cdk/core.Construct\"}},{\"name\":\"id\",\"type\":{\"primitive\":\"string\"}},{\"name\":\"props\",\"type\":{\"fqn\":\"cdk-pull-request-builder.PullRequestBuilderProps\"}}]")]
    public class PullRequestBuilder : Amazon.CDK.Construct
    {
        /// <summary>
        /// props is passed through as given with no null check, after scope and id.
        /// </summary>
        public PullRequestBuilder(Amazon.CDK.Construct scope, string id, CdkPullRequestBuilder.IPullRequestBuilderProps props): base(new DeputyProps(new object[]{scope, id, props}))
        {
        }

        /// <summary>
        /// Wraps an existing runtime object instead of creating a new one.
        /// </summary>
        protected PullRequestBuilder(ByRefValue reference): base(reference)
        {
        }

        /// <summary>
        /// Lets a subclass pass its own DeputyProps argument array to the base.
        /// </summary>
        protected PullRequestBuilder(DeputyProps props): base(props)
        {
        }
    }

    /// <summary>
    /// The by-value counterpart that callers build. Project and Repo remain null until set, even
    /// though the schema lists them as required.
    /// </summary>
    [JsiiByValue(fqn: "cdk-pull-request-builder.PullRequestBuilderProps")]
    public class PullRequestBuilderProps : CdkPullRequestBuilder.IPullRequestBuilderProps
    {
        [JsiiProperty(name: "enforceApproval", typeJson: "{\"primitive\":\"boolean\"}", isOptional: false, isOverride: true)]
        public bool EnforceApproval
        {
            get;
            set;
        }

        [JsiiProperty(name: "project", typeJson: "{\"fqn\":\"@aws-cdk/aws-codebuild.Project\"}", isOptional: false, isOverride: true)]
        public Amazon.CDK.AWS.CodeBuild.Project Project
        {
            get;
            set;
        }

        [JsiiProperty(name: "repo", typeJson: "{\"fqn\":\"@aws-cdk/aws-codecommit.Repository\"}", isOptional: false, isOverride: true)]
        public Amazon.CDK.AWS.CodeCommit.Repository Repo
        {
            get;
            set;
        }

        [JsiiOptional]
        [JsiiProperty(name: "buildFailureEmailSettings", typeJson: "{\"fqn\":\"cdk-pull-request-builder.BuildFailureEmailProps\"}", isOptional: true, isOverride: true)]
        public CdkPullRequestBuilder.IBuildFailureEmailProps BuildFailureEmailSettings
        {
            // Any IBuildFailureEmailProps is accepted, including a BuildFailureEmailProps instance
            // or a proxy.
            get;
            set;
        }

        [JsiiOptional]
        [JsiiProperty(name: "lambdaRole", typeJson: "{\"fqn\":\"@aws-cdk/aws-iam.Role\"}", isOptional: true, isOverride: true)]
        public Amazon.CDK.AWS.IAM.Role LambdaRole
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Reads PullRequestBuilderProps held by the runtime. Each getter makes a separate runtime
    /// call.
    /// </summary>
    [JsiiTypeProxy(typeof(IPullRequestBuilderProps), "cdk-pull-request-builder.PullRequestBuilderProps")]
    internal sealed class PullRequestBuilderPropsProxy : DeputyBase, IPullRequestBuilderProps
    {
        private PullRequestBuilderPropsProxy(ByRefValue reference): base(reference)
        {
        }

        [JsiiProperty(name: "enforceApproval", typeJson: "{\"primitive\":\"boolean\"}", isOptional: false, isOverride: false)]
        public bool EnforceApproval
        {
            // GetInstanceProperty returns the runtime's boolean as a bool.
            get => GetInstanceProperty<bool>();
        }

        [JsiiProperty(name: "project", typeJson: "{\"fqn\":\"@aws-cdk/aws-codebuild.Project\"}", isOptional: false, isOverride: false)]
        public Amazon.CDK.AWS.CodeBuild.Project Project
        {
            get => GetInstanceProperty<Amazon.CDK.AWS.CodeBuild.Project>();
        }

        [JsiiProperty(name: "repo", typeJson: "{\"fqn\":\"@aws-cdk/aws-codecommit.Repository\"}", isOptional: false, isOverride: false)]
        public Amazon.CDK.AWS.CodeCommit.Repository Repo
        {
            get => GetInstanceProperty<Amazon.CDK.AWS.CodeCommit.Repository>();
        }

        [JsiiOptional]
        [JsiiProperty(name: "buildFailureEmailSettings", typeJson: "{\"fqn\":\"cdk-pull-request-builder.BuildFailureEmailProps\"}", isOptional: true, isOverride: false)]
        public CdkPullRequestBuilder.IBuildFailureEmailProps BuildFailureEmailSettings
        {
            // A nested reference comes back typed as IBuildFailureEmailProps. The JsiiTypeProxy
            // attribute on BuildFailureEmailPropsProxy links that interface to its proxy class.
            get => GetInstanceProperty<CdkPullRequestBuilder.IBuildFailureEmailProps>();
        }

        [JsiiOptional]
        [JsiiProperty(name: "lambdaRole", typeJson: "{\"fqn\":\"@aws-cdk/aws-iam.Role\"}", isOptional: true, isOverride: false)]
        public Amazon.CDK.AWS.IAM.Role LambdaRole
        {
            // May be null, because lambdaRole is optional.
            get => GetInstanceProperty<Amazon.CDK.AWS.IAM.Role>();
        }
    }
}
