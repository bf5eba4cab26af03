/*
 * Hands out one shared ShareUI object through Instance, made on first use; the private constructor
 * stops other code from creating more.
 */
namespace InApp
{
    public class ShareUI
    {
        // static fields
        private static ShareUI _instance;

        
        
        
        public void ShowShareUI(string url, string score = "") {}
            

        
        public void openURL(string __url ) {  }
        
        
        public void openAppinMarketPlace(string path) {}
        
        public bool checkNetworkConnection() { return false; }
        
        

        
        
        
        
        
        
        
        
        //Shared reference property
        public static ShareUI Instance
        {
            // The first read finds _instance null and stores a new object, and later reads return
            // that same object.
            get { return _instance ?? (_instance = new ShareUI()); }
        }
        
        ShareUI()
        {}
        
    }
}
