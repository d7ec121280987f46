// Stand-in binding (see stubs/cdk/gen.js): only what this project calls.
using Amazon.JSII.Runtime.Deputy;

namespace Amazon.CDK.AWS.CodeBuild
{
    [JsiiClass(typeof(Project), "@aws-cdk/aws-codebuild.Project", "[{\"name\":\"scope\",\"type\":{\"fqn\":\"@aws-cdk/core.Construct\"}},{\"name\":\"id\",\"type\":{\"primitive\":\"string\"}},{\"name\":\"props\",\"type\":{\"fqn\":\"@aws-cdk/aws-codebuild.ProjectProps\"}}]")]
    public class Project : Amazon.CDK.Construct
    {
        public Project(Amazon.CDK.Construct scope, string id, IProjectProps props): base(new DeputyProps(new object[]{scope, id, props})) {}
    }

    [JsiiInterface(typeof(IProjectProps), "@aws-cdk/aws-codebuild.ProjectProps")]
    public interface IProjectProps {}

    [JsiiByValue("@aws-cdk/aws-codebuild.ProjectProps")]
    public class ProjectProps : IProjectProps
    {
        [JsiiProperty("source", "{\"fqn\":\"@aws-cdk/aws-codebuild.Source\"}")]
        public Source Source { get; set; }
    }

    [JsiiClass(typeof(Source), "@aws-cdk/aws-codebuild.Source")]
    public abstract class Source : DeputyBase
    {
        protected Source(ByRefValue reference): base(reference) {}

        [JsiiMethod("codeCommit", "{\"type\":{\"fqn\":\"@aws-cdk/aws-codebuild.Source\"}}", "[{\"name\":\"props\",\"type\":{\"fqn\":\"@aws-cdk/aws-codebuild.CodeCommitSourceProps\"}}]")]
        public static Source CodeCommit(ICodeCommitSourceProps props) => InvokeStaticMethod<Source>(typeof(Source), new System.Type[]{typeof(ICodeCommitSourceProps)}, new object[]{props});
    }

    // What Source.codeCommit returns is of a class that the module does not export.
    [JsiiTypeProxy(typeof(Source), "@aws-cdk/aws-codebuild.Source")]
    internal sealed class SourceProxy : Source
    {
        private SourceProxy(ByRefValue reference): base(reference) {}
    }

    [JsiiInterface(typeof(ICodeCommitSourceProps), "@aws-cdk/aws-codebuild.CodeCommitSourceProps")]
    public interface ICodeCommitSourceProps {}

    [JsiiByValue("@aws-cdk/aws-codebuild.CodeCommitSourceProps")]
    public class CodeCommitSourceProps : ICodeCommitSourceProps
    {
        [JsiiProperty("repository", "{\"fqn\":\"@aws-cdk/aws-codecommit.Repository\"}")]
        public Amazon.CDK.AWS.CodeCommit.Repository Repository { get; set; }
    }
}
