// Stand-in: see stubs/cdk/gen.js.
using Amazon.JSII.Runtime.Deputy;

namespace Amazon.CDK
{
    [JsiiClass(typeof(Construct), "@aws-cdk/core.Construct")]
    public class Construct : DeputyBase
    {
        // The jsii parameters that the constructors of constructs begin with.
        public const string Parameters = "[{\"name\":\"scope\",\"type\":{\"fqn\":\"@aws-cdk/core.Construct\"}},{\"name\":\"id\",\"type\":{\"primitive\":\"string\"}}";

        protected Construct(ByRefValue reference): base(reference) {}
        protected Construct(DeputyProps props): base(props) {}
    }

    [JsiiClass(typeof(App), "@aws-cdk/core.App", "[]")]
    public class App : Construct
    {
        /// <summary>
        /// No AppProps overload, unlike the CDK App.
        /// </summary>
        public App(): base(new DeputyProps(new object[]{})) {}

        [JsiiMethod("synth", "{\"type\":{\"fqn\":\"@aws-cdk/cx-api.CloudAssembly\"}}", "[]")]
        public virtual CXAPI.CloudAssembly Synth() => InvokeInstanceMethod<CXAPI.CloudAssembly>(new System.Type[]{}, new object[]{});
    }

    [JsiiClass(typeof(Stack), "@aws-cdk/core.Stack", Parameters + "]")]
    public class Stack : Construct
    {
        /// <summary>
        /// No StackProps overload, unlike the CDK Stack.
        /// </summary>
        public Stack(Construct scope, string id): base(new DeputyProps(new object[]{scope, id})) {}
    }
}
