// Stand-in binding, compiled by gen.js into the module's assembly: the members this project calls.
using Amazon.JSII.Runtime.Deputy;

namespace Amazon.CDK.CXAPI
{
    [JsiiClass(typeof(CloudAssembly), "@aws-cdk/cx-api.CloudAssembly")]
    public class CloudAssembly : DeputyBase
    {
        protected CloudAssembly(ByRefValue reference): base(reference) {}

        [JsiiProperty("directory", "{\"primitive\":\"string\"}")]
        public virtual string Directory => GetInstanceProperty<string>();
    }
}
