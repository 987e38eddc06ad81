/*
 * Say and ShutUp have empty bodies, so calls do nothing.
 */
namespace BradaVan.Global.Tools{
    public class TextToSpeech{
        public static void Say(string text){
        }

        public static void ShutUp(){
        }
    }
}
