// Stand-in binding (see stubs/cdk/gen.js): only what this project calls.
using Amazon.JSII.Runtime.Deputy;

namespace Amazon.CDK.AWS.CodeCommit
{
    [JsiiClass(typeof(Repository), "@aws-cdk/aws-codecommit.Repository", "[{\"name\":\"scope\",\"type\":{\"fqn\":\"@aws-cdk/core.Construct\"}},{\"name\":\"id\",\"type\":{\"primitive\":\"string\"}},{\"name\":\"props\",\"type\":{\"fqn\":\"@aws-cdk/aws-codecommit.RepositoryProps\"}}]")]
    public class Repository : Amazon.CDK.Construct
    {
        public Repository(Amazon.CDK.Construct scope, string id, IRepositoryProps props): base(new DeputyProps(new object[]{scope, id, props})) {}
    }

    [JsiiInterface(typeof(IRepositoryProps), "@aws-cdk/aws-codecommit.RepositoryProps")]
    public interface IRepositoryProps {}

    [JsiiByValue("@aws-cdk/aws-codecommit.RepositoryProps")]
    public class RepositoryProps : IRepositoryProps
    {
        [JsiiProperty("repositoryName", "{\"primitive\":\"string\"}")]
        public string RepositoryName { get; set; }
    }
}
