// Stand-in: see stubs/cdk/gen.js.
using Amazon.JSII.Runtime.Deputy;

namespace Amazon.CDK.AWS.IAM
{
    [JsiiClass(typeof(Role), "@aws-cdk/aws-iam.Role", Construct.Parameters + ",{\"name\":\"props\",\"type\":{\"fqn\":\"@aws-cdk/aws-iam.RoleProps\"}}]")]
    public class Role : Construct
    {
        public Role(Construct scope, string id, IRoleProps props): base(new DeputyProps(new object[]{scope, id, props})) {}
    }

    [JsiiInterface(typeof(IRoleProps), "@aws-cdk/aws-iam.RoleProps")]
    public interface IRoleProps {}

    [JsiiByValue("@aws-cdk/aws-iam.RoleProps")]
    public class RoleProps : IRoleProps
    {
        /// <summary>
        /// Typed as ServicePrincipal here, whereas the CDK accepts any IPrincipal for assumedBy.
        /// </summary>
        [JsiiProperty("assumedBy", "{\"fqn\":\"@aws-cdk/aws-iam.ServicePrincipal\"}")]
        public ServicePrincipal AssumedBy { get; set; }
    }

    [JsiiClass(typeof(ServicePrincipal), "@aws-cdk/aws-iam.ServicePrincipal", "[{\"name\":\"service\",\"type\":{\"primitive\":\"string\"}}]")]
    public class ServicePrincipal : DeputyBase
    {
        public ServicePrincipal(string service): base(new DeputyProps(new object[]{service})) {}
    }
}
