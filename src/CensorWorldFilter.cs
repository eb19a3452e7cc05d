/*
 * Holds a list of blocked words and tests text against it. singleton() finds or creates one
 * persistent object, and init loads the word file from StreamingAssets through a coroutine only
 * while no player name has been saved. hasCensorWorld reports whether any listed word occurs in a
 * string and, when none does, clears the list and destroys the object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CensorWorldFilter : MonoBehaviour
{
    

    public List<string> censorWorldsList = new List<string>();

    string fileFullPath = string.Empty;


    private static CensorWorldFilter ins = null;

    public static CensorWorldFilter singleton()
    {
        if (null == ins)
        {
            // Reuses a component already in the scene before creating one that survives scene
            // loads; init runs whenever the static instance is first filled.
            ins = FindObjectOfType(typeof(CensorWorldFilter)) as CensorWorldFilter;
            if(ins == null)
            {
                GameObject obj = new GameObject("CensorWorldFilter");
                DontDestroyOnLoad(obj);
                ins = obj.AddComponent<CensorWorldFilter>();
            }

            ins.init();
        }
        return ins;
    }

    IEnumerator ReadFile(string path)
    {
        WWW www = new WWW(path);
        yield return www;
        string text = string.Empty;

        // Lines are added only when the request reports no error, one entry per line; a failed
        // load leaves the list as it was.
        if (string.IsNullOrEmpty(www.error))
        {
            text = www.text;

            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(text);
            System.IO.MemoryStream ms = new System.IO.MemoryStream(bytes);
            System.IO.StreamReader sr = new System.IO.StreamReader(ms);
            string line;
            while((line = sr.ReadLine()) != null)
            {
                censorWorldsList.Add(line);
            }
        }

    }
    private void readEditorOrIphone(string path)
    {
        System.IO.StreamReader r = new System.IO.StreamReader(path);

        string line;

        while ((line = r.ReadLine()) != null)
        {
            censorWorldsList.Add(line);
        }

    }

    private void Read(string path, List<string> lst)
    {
        // The coroutine runs on GodBLL.instance, so loading is asynchronous and the list fills
        // some frames after init returns.
        GodBLL.instance.StartCoroutine(ReadFile(path));
    }

    /// <summary>
    /// 读取优化后的版本
    /// </summary>
    /// <param name="r"></param>
    /// <param name="listParam"></param>
    private void ReadBinary(System.IO.BinaryReader r, List<object> listParam)
    {
        string text;
        while ((text = r.ReadString()) != null)
        {
            censorWorldsList.Add(text);
        }
    }

    private void init()
    {
        string playerName = PlayerPrefs.GetString(Enum_PlayerPrefsKey.KeyPlayerName.ToString(), string.Empty);
        // A saved player name skips loading, leaving the list empty.
        if (!string.IsNullOrEmpty(playerName)) return;

        fileFullPath = System.IO.Path.Combine(Application.streamingAssetsPath, "CensorWords.txt");
        Read(fileFullPath, censorWorldsList);

    }


    public bool hasCensorWorld(string str)
    {

        Debug.Log("hasCensorWorldEnter:" + Time.realtimeSinceStartup);
        bool result = false;
        // Matching is by substring, so a listed word anywhere in str, even inside a longer word,
        // makes the result true.
        foreach (string w in censorWorldsList)
        {
            if (str.Contains(w))
            {
                result = true;
                break;
            }
        }

        Debug.Log("hasCensorWorldLeave:" + Time.realtimeSinceStartup);

        //如果没有敏感词---就清理掉
        if (!result)
        {
            // Clearing and destroying happen only on a clean result; a match keeps the list for
            // further checks.
            censorWorldsList.Clear();
            Destroy(this.gameObject);
        }

        return result;
    }
}
