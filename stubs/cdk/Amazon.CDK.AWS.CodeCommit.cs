// Stand-in: see stubs/cdk/gen.js.
using Amazon.JSII.Runtime.Deputy;

namespace Amazon.CDK.AWS.CodeCommit
{
    [JsiiClass(typeof(Repository), "@aws-cdk/aws-codecommit.Repository", Construct.Parameters + ",{\"name\":\"props\",\"type\":{\"fqn\":\"@aws-cdk/aws-codecommit.RepositoryProps\"}}]")]
    public class Repository : Construct
    {
        public Repository(Construct scope, string id, IRepositoryProps props): base(new DeputyProps(new object[]{scope, id, props})) {}
    }

    [JsiiInterface(typeof(IRepositoryProps), "@aws-cdk/aws-codecommit.RepositoryProps")]
    public interface IRepositoryProps {}

    /// <summary>
    /// Only RepositoryName here; the CDK RepositoryProps also takes a description.
    /// </summary>
    [JsiiByValue("@aws-cdk/aws-codecommit.RepositoryProps")]
    public class RepositoryProps : IRepositoryProps
    {
        [JsiiProperty("repositoryName", "{\"primitive\":\"string\"}")]
        public string RepositoryName { get; set; }
    }
}
