// Stand-in: see stubs/cdk/gen.js.
using Amazon.JSII.Runtime.Deputy;

namespace Amazon.CDK.AWS.Lambda
{
    [JsiiClass(typeof(Code), "@aws-cdk/aws-lambda.Code")]
    public abstract class Code : DeputyBase
    {
        protected Code(ByRefValue reference): base(reference) {}
    }

    /// <summary>
    /// No runtime constants here, unlike the CDK Runtime.
    /// </summary>
    [JsiiClass(typeof(Runtime), "@aws-cdk/aws-lambda.Runtime")]
    public class Runtime : DeputyBase
    {
        protected Runtime(ByRefValue reference): base(reference) {}
    }
}
