/*
 * A development settings component: in Awake it chooses the web server address, pushes update,
 * stage-unlock and intro-skip flags into AppTools and adjusts PlayerPrefs. In Start it copies the
 * tutorial and role flags into the Manager_BLL model and then deactivates its own GameObject.
 */
using UnityEngine;
using dradevan;
using dradevan.Tools;
using dradevan.framework;

public class DevelopTools : MonoBehaviour {
	
	public bool isLocalLua = false;
	public bool isTestUrl = false;
	public string strTestUrl = "http://192.168.0.100:33366/";


	public bool isUpdateMode = true;
	
	public bool isShowLog = false;
	public bool isDeleAllData = false;
	public bool isSkipTeach = false;
	public bool isUnlockAllRole = false;
	public bool isDebugMode = false;
	public bool isCheckResourcesVersion = false;
    /// <summary>
    /// 解锁所有关卡
    /// </summary>
    public bool isUnlockAllStage = false;
    /// <summary>
    /// 跳过开场动画
    /// </summary>
    public bool isSkipStartAnimation = false;

	
	/// <summary>
	/// Several inspector flags are reassigned here before they are read, so the branches below see
	/// these values rather than the ones set in the editor.
	/// </summary>
	private void Awake() {	

		isDeleAllData = false;
		isSkipTeach = false;
		isUnlockAllRole = false;
		isCheckResourcesVersion = true;
        isUnlockAllStage = false;
        isSkipStartAnimation = false;

		if ( isTestUrl ) {
			AppTools.WebUrl = strTestUrl;
		} else {
			AppTools.WebUrl = "http://203.0.113.9:33366/";
		}

		Print.cout("AppTools.WebUrl " + AppTools.WebUrl,Enum_Cout_Type.Info,Enum_Author.BJ);

		AppTools.UpdateMode = isUpdateMode;
        AppTools.isUnlockAllStage = isUnlockAllStage;
        AppTools.debug_isSkipStartAnimation = isSkipStartAnimation;

		// The wipe runs before the PlayerPrefs writes below, so the keys written afterwards
		// survive it.
		if ( isDeleAllData ) {			
			PlayerPrefs.DeleteAll();
		}

		if ( !isCheckResourcesVersion ) {

			string key = "ExtractResource";
			PlayerPrefs.SetFloat(key, AppTools.fResourceVersion ) ;
			PlayerPrefs.Save();
		}

		if ( isUnlockAllStage ) {
			PlayerPrefs.SetInt( "OpenMode_WuJin", 1 );
			PlayerPrefs.Save();
		}
		
	}
	
	
	// Use this for initialization
	private void Start () {
		
		
		// Start runs after Awake on active scene objects. The two flags are copied only when a
		// Manager_BLL instance exists at that point, and are dropped otherwise.
		if ( Manager_BLL.instance != null ) {
			Manager_BLL.instance.model.isSkipTeach = isSkipTeach;
			Manager_BLL.instance.model.isUnlockAllRole = isUnlockAllRole;
		}
		
		// Deactivating the GameObject ends this component's part once the settings have been
		// applied.
		this.gameObject.SetActive(false);
	}
	
}
