using UnityEngine;
using UnityEngine.UI;
using TMPro;
using GoogleMobileAds.Api;

public class playerController : MonoBehaviour
{
    public Camera main;
    public pointController pt;
    public GameObject secLayer;
    public float speed;
    public float tmpSpeed;
    public getLabel label;
    bool firstLife;
    private RewardBasedVideoAd rewardBasedVideo;
    BannerView bannerView;
    public GameObject mainPole;
    public GameObject mainCopy;
    
    void Start()
    {
        Application.targetFrameRate = 30;
        firstLife=true;

        RequestBanner();
        this.rewardBasedVideo = RewardBasedVideoAd.Instance;
        this.RequestRewardBasedVideo();
        rewardBasedVideo.OnAdRewarded += this.onRewarded;

        //saving for constance rotation the first image i create in the game
        mainCopy = Instantiate(mainPole, mainPole.transform.position, mainPole.transform.rotation);
        mainCopy.SetActive(true);
    }

    void Update()
    {
        transform.Translate(Vector3.forward*speed, Space.World);
        transform.Rotate(Vector3.right*speed*20);
        main.transform.Translate(Vector3.forward*speed, Space.World);
    }

    void OnCollisionEnter(Collision collision){
		pt.ceckAndSave();       //checking if score is > of the local recorded point, in case save it

        manageOver();
    }

    void manageOver(){
        if(firstLife == true){      
            tmpSpeed = speed;      
            speed=0;
            secLayer.SetActive(true);
        }else{
            resetScene();        
        }
    }

    private void RequestBanner(){
    
        #if UNITY_ANDROID
            string appId = "YOUR_ADMOB_APP_ID";        //appID ogni app
            string adUnitId = "YOUR_BANNER_AD_UNIT_ID";      //id banner spuntoni
        #else
            string appId = "YOUR_ADMOB_APP_ID";
            string adUnitId = "YOUR_BANNER_AD_UNIT_ID";
        #endif

        MobileAds.Initialize(appId);
        // Create a 320x50 banner at the bottom of the screen.
        this.bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);
        AdRequest request = new AdRequest.Builder().Build();
        // Load the banner with the request.
        this.bannerView.LoadAd(request);
    }

    private void RequestRewardBasedVideo()
    {
        #if UNITY_ANDROID
            string adUnitId = "YOUR_REWARDED_AD_UNIT_ID";  //id second chance
        #else
            string adUnitId = "YOUR_REWARDED_AD_UNIT_ID";
        #endif

        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        
        // Load the rewarded video ad with the request.
        this.rewardBasedVideo.LoadAd(request, adUnitId);
    }

    //call from button component
    public void viewRewAd(){
        if(this.rewardBasedVideo.IsLoaded()) {
            this.rewardBasedVideo.Show();
        } else {
            label.text.text = "No internet or slow connection :(";
        }
    }

    void onRewarded(object sender, Reward e){      //recall to the onRewarded event
        
        //set start player position
        Vector3 pos =transform.position;        
        pos.x=0;
        pos.y=0;
        pos.z +=2;
        
        //set start camera position
        main.transform.Translate(Vector3.forward*2);
        transform.position=pos;

        secLayer.SetActive(false);

        GetComponent<playerController>().enabled = true;
        speed = tmpSpeed;
        firstLife=false;
    }

    public void resetScene(){            //reset the scene if in the second chance of rewarded you lost again, back to the start scene
        label.text.text = "Second chance?";
        secLayer.SetActive(false);
        transform.position =new Vector3(0,0,0);
        main.transform.position =new Vector3(0,0.8319999f,-2.764484f);
        pt.score = -3;
        pt.text.SetText("0");
        speed = 0.3f;
        GetComponent<playerController>().enabled = true;

        //remove the copy of the first pole and process another
        Destroy(mainCopy);
        mainCopy = Instantiate(mainPole, mainPole.transform.position, mainPole.transform.rotation);
        mainCopy.SetActive(true);
        mainCopy.GetComponent<poleController>().enabled = true;

        this.RequestRewardBasedVideo();
        firstLife = true;
    }

}
