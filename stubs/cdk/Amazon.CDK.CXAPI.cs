// Stand-in: see stubs/cdk/gen.js.
using Amazon.JSII.Runtime.Deputy;

namespace Amazon.CDK.CXAPI
{
    /// <summary>
    /// Only Directory here; the CDK class also exposes stacks.
    /// </summary>
    [JsiiClass(typeof(CloudAssembly), "@aws-cdk/cx-api.CloudAssembly")]
    public class CloudAssembly : DeputyBase
    {
        protected CloudAssembly(ByRefValue reference): base(reference) {}

        [JsiiProperty("directory", "{\"primitive\":\"string\"}")]
        public virtual string Directory => GetInstanceProperty<string>();
    }
}
