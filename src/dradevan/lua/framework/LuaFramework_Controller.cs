/*
 * Plays a click sound, then passes this component's preset int, string and list values to a
 * delegate registered through SetClickDelegate_Framework. When isPlaySound is true, a nonempty
 * strDifferentSoundName is used if isDifferentSound is set; otherwise the shared controller sound
 * from the Manager_BLL model plays.
 */
using System.Collections.Generic;
using UnityEngine;

namespace dradevan.lua.framework
{
    [AddComponentMenu("DRADEVAN/LuaFramework_Controller")]
    public class LuaFramework_Controller : MonoBehaviour
    {
        public delegate void Delegate_OnClick(int paramInt, string paramString, List<string> paramList);


        public bool isPlaySound = true;
        public int paramInt = 0;
        public string paramString;
        public List<string> paramList;


        public bool isDifferentSound = false;
        public string strDifferentSoundName;

        protected Delegate_OnClick OnClickMethod = null;




        // Use this for initialization
        void Start()
        {

        }


        public void SetClickDelegate_Framework(Delegate_OnClick dele)
        {
            OnClickMethod = dele;
        }




        private void OnClick()
        {

            if (isPlaySound == true)
            {
                if (isDifferentSound == true)
                {
                    // An empty custom name with isDifferentSound set plays nothing rather than
                    // falling back to the default sound.
                    if (string.IsNullOrEmpty(strDifferentSoundName))
                    {
                    }
                    else
                    {
                        SoundManager.PlaySoundEffect_Evbelio(strDifferentSoundName, null, null, 0);
                    }
                }
                else
                {
                    SoundManager.PlaySoundEffect_Evbelio(dradevan.framework.Manager_BLL.instance.model.strControllerSound, null, dradevan.Tools.AppTools.strPoolName_SoundShared, 0);
                }
            }

            // Sound comes first; without a delegate the click only makes sound.
            if (OnClickMethod != null)
            {
                OnClickMethod(paramInt, paramString, paramList);
            }
        }

    }
}
