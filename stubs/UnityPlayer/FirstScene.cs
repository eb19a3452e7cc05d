// The start's first scene (stands in for the game's first scene file, which is not part of the project):
// the objects the game's boot expects, built in code and wired before they are activated, as a scene
// load would do (every object is deserialized first, then Awake runs on the active ones).
using dradevan.framework;
using dradevan.Tools;
using dradevan.Tools.android;
using UnityEngine;

namespace UnityPlayer
{
	public static class FirstScene
	{
		/// <summary>The UI camera's root, "UI Root" as NGUI names it.</summary>
		public const string UIRootName = "UI Root";

		static GameObject Make(string name, Transform parent = null)
		{
			var go = new GameObject(name);
			go.SetActive(false);
			if (parent != null) go.transform.parent = parent;
			return go;
		}

		static GameObject Child(string name, Transform parent)
		{
			GameObject go = Make(name, parent);
			go.SetActive(true);
			return go;
		}

		static T Label<T>(string name, Transform parent) where T : Component
		{
			return Child(name, parent).AddComponent<T>();
		}

		public static void Build()
		{
			// God: the game's root services.
			GameObject god = Make("God");
			god.AddComponent<TimeData_Low_CS>();
			GodBLL godBLL = god.AddComponent<GodBLL>();
			godBLL.objUi = Child("UI", god.transform);
			godBLL.isNSNS = true;
			god.AddComponent<TimeCounter>();
			god.AddComponent<SoundManager>();
			// The shaders the game's materials are given again by name (AppTools.ResetMaterialShader's Shader.Find),
			// kept referenced by the scene so that the build holds them.
			god.AddComponent<ShaderList>().arrShader = new[] { Shader.Find("Mobile/Diffuse"), Shader.Find("Mobile/Particles/Additive"), Shader.Find("Unlit/Transparent Colored") };

			// The SDK calls back by this object's name.
			GameObject android = Make("AndroidObject");
			android.AddComponent<AndroidManager>();

			// The pool the sound manager plays its effects from (a prefab the scene holds, in Resources/Scene).
			GameObject soundPool = (GameObject)Object.Instantiate(Resources.Load("Scene/Pool_Sound"));
			soundPool.name = "Pool_Sound";

			// The NGUI root with its camera, the view layers and the update screen.
			GameObject uiRoot = Make(UIRootName);
			GameObject cameraObject = Child("Camera", uiRoot.transform);
			Camera camera = cameraObject.AddComponent<Camera>();
			camera.orthographic = true;
			camera.orthographicSize = 1f;
			cameraObject.AddComponent<UICamera>();

			Transform low = Child("Layer_Low", cameraObject.transform).transform;
			Transform high = Child("Layer_High", cameraObject.transform).transform;
			Transform loading = Child("Layer_Loading", cameraObject.transform).transform;
			GameObject haveCamera = Child("Layer_HaveCamera", uiRoot.transform);
			haveCamera.AddComponent<UIGrid>();

			GameObject update = Make("Update", cameraObject.transform);
			UpdateResourceBLL updater = update.AddComponent<UpdateResourceBLL>();
			var model = new UpdateResourceModel();
			model.objMiddle = Make("Middle", update.transform);
			model.labelInfo_middle = Label<UILabel>("Info", model.objMiddle.transform);
			model.objBottom = Make("Bottom", update.transform);
			model.labelInfo_Small = Label<UILabel>("Info_Small", model.objBottom.transform);
			model.scriptProgressBarInfo = new ProgressBarInfo { sliderProgressBar = Label<UISlider>("ProgressBar", model.objBottom.transform) };
			model.objUpdateAlert = Make("UpdateAlert", update.transform);
			model.labelUpdateSize = Label<UILabel>("Size", model.objUpdateAlert.transform);
			UIEventListener.Get(Child("Yes", model.objUpdateAlert.transform)).onClick = go => updater.Click_Yes();
			UIEventListener.Get(Child("No", model.objUpdateAlert.transform)).onClick = go => updater.Click_No();
			updater.model = model;

			// Touch effects on the screen while the game allows them (ConstValue.isScreenTouch).
			TouchScreenAction touch = uiRoot.AddComponent<TouchScreenAction>();
			touch.transPrant = cameraObject.transform;
			touch.cameraMain = camera;

			Manager_BLL manager = uiRoot.AddComponent<Manager_BLL>();
			manager.cameraUI = camera;
			manager.transLayer_Low = low;
			manager.transLayer_High = high;
			manager.transLayer_Loading = loading;
			manager.transParent_UI_HaveCamera = haveCamera.transform;
			manager.objUpdate = update;

			foreach (GameObject root in new[] { god, android, uiRoot }) root.SetActive(true);
		}
	}
}
