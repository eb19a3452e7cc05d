using System;
using System.Text;
using UnityEngine;

namespace dradevan.Tools
{
	/// <summary>
	/// Small shared helpers: logging, random numbers, PlayerPrefs states, dates and prefab loading.
	/// </summary>
	public static class ConstTools
	{
		#region 打印
		public static void LogError(string info)
		{
			Print.coutForce(info, Enum_Cout_Type.Error, Enum_Author.BJ);
		}
		#endregion

		#region 随机
		/// <summary>
		/// A whole number from min to max, both included.
		/// </summary>
		public static int RandomInRange(int min, int max)
		{
			return UnityEngine.Random.Range(min, max + 1);
		}

		/// <summary>
		/// A whole number from min up to max, max excluded.
		/// </summary>
		public static int RandomExceptMax(int min, int max)
		{
			return UnityEngine.Random.Range(min, max);
		}
		#endregion

		#region 数值
		/// <summary>
		/// Cuts the value to one decimal.
		/// </summary>
		public static float GetFloatNIm(float value)
		{
			return GetFloatNIm(value, 1);
		}

		/// <summary>
		/// Cuts the value to n decimals: 12.3456 with 2 gives 12.34.
		/// </summary>
		public static float GetFloatNIm(float value, int n)
		{
			double scale = Math.Pow(10, n);
			return (float)(Math.Truncate(Math.Round(value * scale, 3)) / scale);
		}
		#endregion

		#region PlayerPrefs
		public static int GetPlayerPrefsState(string key)
		{
			return PlayerPrefs.GetInt(key);
		}

		public static void SetPlayerPrefsState(string key, int state)
		{
			PlayerPrefs.SetInt(key, state);
			PlayerPrefs.Save();
		}

		/// <summary>
		/// Marks the key as set, for states that only count by being there.
		/// </summary>
		public static void SetPlayerPrefsState(string key)
		{
			SetPlayerPrefsState(key, 0);
		}

		/// <summary>
		/// True when today is later than the date saved under the key (as DateTime's short date
		/// text), or when no date is saved.
		/// </summary>
		public static bool isTodayBigger(string key)
		{
			string strSaved = PlayerPrefs.GetString(key, string.Empty);
			DateTime timeSaved;
			if (string.IsNullOrEmpty(strSaved) || !DateTime.TryParse(strSaved, out timeSaved))
			{
				return true;
			}
			return DateTime.Now.Date > timeSaved.Date;
		}
		#endregion

		#region Prefab
		/// <summary>
		/// The Resources path of a prefab: "Prefabs/" + type + "/" + name, e.g. Prefabs/UI/TeachRoot.
		/// </summary>
		public static string GetPrefabPath(string name, Enum_PrefabType type)
		{
			StringBuilder path = new StringBuilder();
			path.Append("Prefabs/");
			path.Append(type.ToString());
			path.Append('/');
			path.Append(name);
			return path.ToString();
		}

		/// <summary>
		/// Makes a new object of a prefab at the top of the scene, named as the prefab. The pool
		/// name tells which pool the object belongs to; null when the prefab is not found.
		/// </summary>
		public static Transform NewPrefab(string name, Enum_PrefabType type, string poolName)
		{
			return CreatePrefab(GetPrefabPath(name, type), name, null);
		}

		/// <summary>
		/// Makes a new object of a prefab under the parent, at its origin.
		/// </summary>
		public static Transform LoadNewPrefab(string name, Enum_PrefabType type, Transform parent)
		{
			return CreatePrefab(GetPrefabPath(name, type), name, parent);
		}

		/// <summary>
		/// Makes a new effect (Prefabs/Effect) under the parent, at its origin.
		/// </summary>
		public static GameObject NewPrefab_Effect(string name, Transform parent)
		{
			Transform trans = CreatePrefab("Prefabs/Effect/" + name, name, parent);
			return trans == null ? null : trans.gameObject;
		}

		static Transform CreatePrefab(string path, string name, Transform parent)
		{
			GameObject prefab = Resources.Load(path) as GameObject;
			if (prefab == null)
			{
				LogError("ConstTools: no prefab at " + path);
				return null;
			}
			GameObject obj = UnityEngine.Object.Instantiate(prefab) as GameObject;
			obj.name = name;
			if (parent != null)
			{
				Vector3 scale = obj.transform.localScale;
				obj.transform.parent = parent;
				obj.transform.localPosition = Vector3.zero;
				obj.transform.localRotation = Quaternion.identity;
				obj.transform.localScale = scale;
			}
			return obj.transform;
		}
		#endregion
	}
}
