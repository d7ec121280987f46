// Stand-in: see stubs/cdk/gen.js.
using Amazon.JSII.Runtime.Deputy;

namespace Amazon.CDK.AWS.CodeBuild
{
    [JsiiClass(typeof(Project), "@aws-cdk/aws-codebuild.Project", Construct.Parameters + ",{\"name\":\"props\",\"type\":{\"fqn\":\"@aws-cdk/aws-codebuild.ProjectProps\"}}]")]
    public class Project : Construct
    {
        public Project(Construct scope, string id, IProjectProps props): base(new DeputyProps(new object[]{scope, id, props})) {}
    }

    [JsiiInterface(typeof(IProjectProps), "@aws-cdk/aws-codebuild.ProjectProps")]
    public interface IProjectProps {}

    /// <summary>
    /// Only Source is declared here, unlike the CDK ProjectProps, which also takes settings such as
    /// buildSpec, environment and role.
    /// </summary>
    [JsiiByValue("@aws-cdk/aws-codebuild.ProjectProps")]
    public class ProjectProps : IProjectProps
    {
        [JsiiProperty("source", "{\"fqn\":\"@aws-cdk/aws-codebuild.Source\"}")]
        public Source Source { get; set; }
    }

    [JsiiClass(typeof(Source), "@aws-cdk/aws-codebuild.Source")]
    public class Source : DeputyBase
    {
        protected Source(ByRefValue reference): base(reference) {}

        [JsiiMethod("codeCommit", "{\"type\":{\"fqn\":\"@aws-cdk/aws-codebuild.Source\"}}", "[{\"name\":\"props\",\"type\":{\"fqn\":\"@aws-cdk/aws-codebuild.CodeCommitSourceProps\"}}]")]
        public static Source CodeCommit(ICodeCommitSourceProps props) => InvokeStaticMethod<Source>(typeof(Source), new System.Type[]{typeof(ICodeCommitSourceProps)}, new object[]{props});
    }

    [JsiiInterface(typeof(ICodeCommitSourceProps), "@aws-cdk/aws-codebuild.CodeCommitSourceProps")]
    public interface ICodeCommitSourceProps {}

    [JsiiByValue("@aws-cdk/aws-codebuild.CodeCommitSourceProps")]
    public class CodeCommitSourceProps : ICodeCommitSourceProps
    {
        /// <summary>
        /// Typed as Repository here, whereas the CDK accepts any IRepository.
        /// </summary>
        [JsiiProperty("repository", "{\"fqn\":\"@aws-cdk/aws-codecommit.Repository\"}")]
        public CodeCommit.Repository Repository { get; set; }
    }
}
