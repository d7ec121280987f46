// Stand-in binding (see stubs/cdk/gen.js): only what this project calls.
using Amazon.JSII.Runtime.Deputy;

namespace Amazon.CDK.AWS.IAM
{
    [JsiiClass(typeof(Role), "@aws-cdk/aws-iam.Role", "[{\"name\":\"scope\",\"type\":{\"fqn\":\"@aws-cdk/core.Construct\"}},{\"name\":\"id\",\"type\":{\"primitive\":\"string\"}},{\"name\":\"props\",\"type\":{\"fqn\":\"@aws-cdk/aws-iam.RoleProps\"}}]")]
    public class Role : Amazon.CDK.Construct
    {
        public Role(Amazon.CDK.Construct scope, string id, IRoleProps props): base(new DeputyProps(new object[]{scope, id, props})) {}
    }

    [JsiiInterface(typeof(IRoleProps), "@aws-cdk/aws-iam.RoleProps")]
    public interface IRoleProps {}

    [JsiiByValue("@aws-cdk/aws-iam.RoleProps")]
    public class RoleProps : IRoleProps
    {
        [JsiiProperty("assumedBy", "{\"fqn\":\"@aws-cdk/aws-iam.ServicePrincipal\"}")]
        public ServicePrincipal AssumedBy { get; set; }
    }

    [JsiiClass(typeof(ServicePrincipal), "@aws-cdk/aws-iam.ServicePrincipal", "[{\"name\":\"service\",\"type\":{\"primitive\":\"string\"}}]")]
    public class ServicePrincipal : DeputyBase
    {
        public ServicePrincipal(string service): base(new DeputyProps(new object[]{service})) {}
    }
}
