/*
 * Chat messages taken from the queue are checked here against the form's own channel and seller
 * account, so the form only sends what is meant for it. Besides that one check, the class holds a
 * long run of parameterless static methods, each returning its own fixed 32-character string
 * literal. None of them reads or changes state, and none depends on call order, so any of them can
 * be called from anywhere without a form instance. The account check is the only member that uses
 * instance data: the form's ToolId and its Account.
 */
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PriorityQueues;
using RabbitMQ.Client;
using Sunny.UI;

namespace Obsalin
{
    public partial class FrmTokopediaCom : FrmWithCallBack
    {
        /// <summary>
        /// A message counts as this form's only when both parts match: its Data.ChannelId equals
        /// this form's ToolId, and its Detail.ProcessBy equals the account id read as a number.
        /// Because &amp;&amp; short-circuits, long.Parse runs only after the channel matches. So a
        /// message for another channel is turned away even if the account id is malformed. Once the
        /// channel matches, a null Account.Id throws ArgumentNullException, and an Id that is not
        /// an integer throws FormatException. An Id outside the long range throws
        /// OverflowException. For example, with Account.Id "42" and a matching channel, ProcessBy
        /// 42 gives true and ProcessBy 43 gives false. The id is parsed again on every call.
        /// </summary>
        private bool IsForThisAccount(RabbitMsg x) => x.Data.ChannelId == ToolId && x.Detail.ProcessBy == long.Parse(this.Account.Id);

        /// <summary>
        /// Each of these static methods takes no arguments and returns the same literal every time,
        /// with no instance or shared state involved. Two calls always give equal strings, and
        /// callers may store the result.
        /// </summary>
        public static string vb71cve7272260e2304031c088f29f0b()
        {
            // The literal is a compile-time constant, so the returned reference is the same
            // interned string on each call.
            return "v09v79498702e81b914807fava599adb"; }

        public static string vfvd89e4265264c93d3a6bb8e9v4e345()
        {
            return "c6b0876fde7262594aec08348a0ba7e1"; }

        public static string v83174effaf30vc1dab5c840v458ca17()
        {
            return "v2463170v637da5bc301b1bec7086e52"; }

        public static string vavfa674620a940eb4c6db8fe228v500()
        {
            return "vcde28c59954c954223fe4f786v1bc5d"; }

        public static string d14c1e03aeb30f097c31bfbbffebffdd()
        {
            return "faf34dfeefe5718b3414c633531b865f"; }

        public static string ae039573b29a44b862bae0dfe6eaabd7()
        {
            return "fb68d1b4c1ad4e6116bdfc7148ee42b9"; }

        public static string fc6124426c6ad169eb54ab9e5f694c91()
        {
            return "f134782515a03bcd1e4c7ca1f7e90886"; }

        public static string e9426a37eb17a9bfa3aa380c5308d9ad()
        {
            return "v9c1b03c0b5ebfv35520846vdv99fv2a"; }

        public static string cdada39b89f9f0b25c05ddfc7f2b9d47()
        {
            return "daa8abcb5f27cf882cae19817b95689b"; }

        public static string vd834bve86e8ac92e492b67c0vv82bav()
        {
            return "dc1127f108d6f6c6993b759f2a4e33e2"; }

        public static string vfcfe58v8b92212cv6fe5vd2vv95b991()
        {
            return "ac2e5e0de49e752a2f2e5c51411ca2ad"; }

        public static string v379cf303eevae30021878d01498a97d()
        {
            return "e93f74c49a9923cc355c6c4cd7088a49"; }

        public static string vaavce3eb12e9cdb996d1d200b5558vf()
        {
            return "ea63e7213844193d69fa666701fa1e3f"; }

        public static string va01a27e6b0a9ecd6e0v2db5357b1696()
        {
            return "vdef0v45ca77v82929ce3d784b59b90d"; }

        public static string e8c89b6918a2d775a85b964caee8b98f()
        {
            return "v3a97f672edd72b0689cdfv9fc2v6ab1"; }

        public static string v086c540c8vadf7e00e1bc1ca0dcc117()
        {
            return "vc3v2dbd57145bd0a5e92v20319ac410"; }

        public static string v06ca5262bbbeda48566229v4d4v95ba()
        {
            return "v42e9884d0a542d6d14e186492d178af"; }

        public static string vaddvvb0vv74a2867268a8e92799fvb5()
        {
            return "vf6f32f4bbfd5354bea42f630936bf82"; }

        public static string vce4bbv3ee6bc46vvvacv2230f664de6()
        {
            return "v21ee3cfe3dv68a3vdf8vd5vcc39cedf"; }

        public static string v9458cv5ae05f31bf8f84cac5205ace5()
        {
            return "vdacf2bdfcb41045f91ca314cbad59a8"; }

        public static string v49d70f5f45vb8va698682c53a096277()
        {
            return "v7db4ecc8535e92v4113e9v817bvab52"; }

        public static string d681b212dc342f0aa2e8ffdb8c0a4785()
        {
            return "bff0b43217b797aa8414cef7268e9456"; }

        /// <summary>
        /// Like the methods above, this one has no branches or side effects, so the order in which
        /// these accessors are called never changes what they return.
        /// </summary>
        public static string vcv4d7d552bv015967daeb54a4bva949()
        {
            return "d4125077c8192ee52a0e9ab91f54a2a8"; }

        public static string v61534ce6fa0b4f82bc2d68d5572866f()
        {
            return "d35ccc4c9bc4036109a2abde9efd0fc5"; }

        public static string a8c3a604e782dd2c700881308b58066c()
        {
            return "v6757f11931ecb28d1c31v95522f91f6"; }

        public static string vd383ffa136d445b45ab5fd56155d186()
        {
            return "v364f5ve6vd6f5feb7382daee8dd5632"; }

        public static string v7b8v1d4227fv4f2959f32314e5vcf0d()
        {
            return "d52551e9534cece4c7129fb67270d21a"; }

        public static string f48c8c5ddb95c84810d07d4b9e534c5a()
        {
            return "bfdffba47ce68e0b741713c18d9b58bb"; }

        public static string v5a110dvedv99f3055552b83c1ad15da()
        {
            return "vb9edff0bac9c5dbb9052dfed6641dbd"; }

        public static string ve4cd7755665ef15b8b7f57cv5c8adbb()
        {
            return "ve225f344e5e4vbba96841963e391816"; }

        public static string vb741e0466fdef6556553c53c77664eb()
        {
            return "ve8fv394063v4798v6ev7caa9c4e6b30"; }

        public static string v18fb42449v6979d34vav840daae4f19()
        {
            return "v5db9d0fca677cbb04dada8562dvf780"; }

        public static string v5ce05b8bee84dvcbb26dv1dav538cv1()
        {
            return "ad5f79e455488c0511e12cde61433abb"; }

        public static string a9d7f1fc475edf63d202de9a984ae517()
        {
            return "vec4084e18930e5141a18a58c36effb0"; }

        public static string vc62e1e3e54199426dfvd05e2e616f92()
        {
            return "c6ea2744edb7fab5c54759a98b8026b1"; }

        public static string vbd87de15d43767bv0300f5f940dcec3()
        {
            return "v3e064a4363e151344c7ba157cb2f366"; }

        public static string ve813c8v98d2c50ce67937c0cedv825c()
        {
            return "v09baa55338c96v33dd4d235vvffea8f"; }

        public static string va5ab7e66a37026c23d85c53e1f8e0a2()
        {
            return "v74fc7f9b1d649ce752v01723cbf91bv"; }

        public static string vv1f3vd4cb2c3aa0970a5d9e0c5cd797()
        {
            return "v36305fvav2b6c56v7a53bfc0af0e515"; }

        public static string vf5c50e0063c0de27e610b57f723fe5b()
        {
            return "v4ba85df4vfa86f9ec893c7eea9c0a92"; }

        public static string f24311dc4fec50cef3cbcd9db861d6ff()
        {
            return "v2e362ef4c5fb395f7dc62b5339c15db"; }

        public static string v41823841b97bv00ee4cbfdec071dfav()
        {
            return "e28911b4b56bbadc1c9821d0545bc033"; }

        public static string v0b33afb63bbv15c3b54cb69ef9337dv()
        {
            return "v047d47vea81fdavc6bc05av7c2v761e"; }

        public static string vaa78e4cace0vc66cda05da65f4f7f77()
        {
            return "vc7cvcfe22474d4790bbdf97baa1e748"; }

        /// <summary>
        /// Every literal in this run is exactly 32 characters long. A caller that checks length or
        /// uses the value as a fixed-size token sees the same size from each method.
        /// </summary>
        public static string vff827efced980e2aev9bdvvv0eeddd0()
        {
            return "b7533419345405ea14ae887401b986ce"; }

        public static string v1v5effd55fevadveeb15ad719f462c4()
        {
            return "da5e6ec697f975e26ad1661cb6a5ece9"; }

        public static string ed710bcdcdcef8f558620682a7badf24()
        {
            return "ea3b8cf0797f6b460b9f149a91ead090"; }

        public static string bc33f52ceeb19b62f8addc00be143110()
        {
            return "fbbdcce1d416221fa44bdc5742fd6a6d"; }

        public static string v1cc075853431f681fa13fda3f084088()
        {
            return "b6d49f3e52cb4c06a1b59af9786e7ac4"; }

        public static string vbf9d41e9fc3v231de98bv22e862v96b()
        {
            return "bde06be331cadb3428e1425f1110c9ac"; }

        public static string v1cccc12cc9cb621f2c46fdf9a471fv4()
        {
            return "f4b02d0cb7e7e3c33249d59203c86254"; }

        public static string v81006v2e1254ecca4bf8a18v47d1629()
        {
            return "v2v0580c69453v626ev3772f2999ab57"; }

        public static string v24f29vafae957fv41c6555ba5a44b9d()
        {
            return "v2a65842a8d8v0b692f2v01a779v4c6e"; }

        public static string f53a48dbf7e2ba14fe4bbc77a536acc1()
        {
            return "vb2cb5dd3b32a64deb68268765edv946"; }

        public static string vc01fb303ecbeff909819e958c2b24c7()
        {
            return "vav5b61122b27d6b4e1f1v64f6be2070"; }

        public static string v30vf7259c8fa3372a367f5c63500a81()
        {
            return "v49980bb6v00ed96830533eeb194vb8v"; }

        public static string c5dc6af0fb16a43fccbecb3df67e8d2b()
        {
            return "v8vf836fbbvbevfa7v0395ddb99ee9d7"; }

        public static string f5fb85978604668b2dd0865699a04fbf()
        {
            return "v60f0bd070885ef02db7vf52f4baf492"; }

        public static string dedb09f3302a8305c6e0b98e219d60cb()
        {
            return "v66b45a2caea87fe55dad925093bb337"; }

        public static string vfd1c2c0a84dcc66fc0e18841vfbb4a7()
        {
            return "v6ec52f45421b14e73vc13ec557eb4d7"; }

        public static string vv9a004cf3vav93fc242619c3dbc66f8()
        {
            return "cc6962b8da63a4b03c1151947331fd81"; }

        public static string v5d5eeae3ef32b88c15e3e28e1539df9()
        {
            return "vvb007f170v4evavbc94e36c4e43cfvd"; }

        public static string b029a01fe60a9c959522fe85e9fb28d8()
        {
            return "v7a963v723b30531b09e64fba3fd0fe2"; }

        /// <summary>
        /// Renaming any of these public static methods changes the class's surface. Every caller
        /// that refers to it by name must be updated along with it.
        /// </summary>
        public static string caf87f3cde045bea4eb119a7497d7275()
        {
            return "a4a6a605c40ee3ffdd8e7e776512f905"; }

        public static string vcafv86f213v5412dd21ace55577d0c1()
        {
            return "vd60f321602dbf8a16901402cd9fc3d8"; }

        public static string vv429vd0c5cd84ec46ec3958v863c35d()
        {
            return "vb451683d77fcd2f4dc927cd4426b57a"; }

        public static string dcdb99878ba3769421d5cd490b3e8e12()
        {
            return "v91db41f491be86963a0vc63403ebde6"; }

        public static string v0e3b2547f13vb097vc191340e4a5755()
        {
            return "v20f15817v356bv9devf3cvb0a5100cv"; }

        public static string v8b6b4194eec13a0adcevev41v239ebv()
        {
            return "v19e2f87f7a6f9caff635c88319581bc"; }

        public static string v9463102031c8b600favca1445545a4e()
        {
            return "dc2e46ab7dfc92a22ce95677e38bad5b"; }

        public static string bccc9b1a79fadb58a0850d10269c3c50()
        {
            return "cc64327f095ccd68fe53c672d8e4e0ae"; }

        public static string aa787a75e1b737410e7a353ba6589b0a()
        {
            return "ve62f80014a002be2c9v2vvbfd11d4db"; }

        public static string vf0088860f5fdbeava3d3d592556ve90()
        {
            return "e64a3dde8ea188e3bb01dce354653297"; }

        /// <summary>
        /// The last accessor returns its own fixed literal. Like the others, it cannot fail or
        /// return null.
        /// </summary>
        public static string v1019vdaf0cc9d399vae2df9c16dd61f()
        {
            return "e75688803e71f76bd28eb2baa7fbf084"; }
    }
}
