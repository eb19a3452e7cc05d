/*
 * Finds a region index for the device. It fetches a page from the configured URL and decodes it as
 * gb2312. Two configured regular expressions narrow the text, and the part after the last
 * full-width colon is matched against the "Province" entries of a Lua table. The 1-based matching
 * index goes to the callback. On iPhone the fetch runs as a WWW coroutine on Manager_BLL's host;
 * elsewhere GetIpDetails blocks the calling thread on a WebRequest.
 */
using System;
using System.Collections;
using LuaInterface;
using System.Net;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using dradevan.framework;

public class Tools_IP {

    public Action<int> action_OnGetProvinceIndexSuccess;
    LuaTable table_Province;

    string strUrl = string.Empty;
    string strRegex_TotalInfo = string.Empty;
    string strRegex_IP = string.Empty;

    public Tools_IP(string url,string regexTotalInfo,string regexIP,LuaTable table_data,Action<int> action_OnGetProvinceIndexSuccess)
    {
        this.action_OnGetProvinceIndexSuccess = action_OnGetProvinceIndexSuccess;
        this.strUrl = url;
        this.strRegex_TotalInfo = regexTotalInfo;
        this.strRegex_IP = regexIP;
        this.table_Province = table_data;
    }

    public void GetProvince()
    {
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer)
        {
            Manager_BLL.instance.StartCoroutine(Connect());
        }
        else
        {
            GetIpDetails();
        }
    }

    void GetIpDetails()
    {
        string url = strUrl;
        string html = GetHtml(url, Encoding.GetEncoding("gb2312"));

        GetIpInfo(html);
    }

    /// <summary>
    /// Any exception is logged and yields an empty string, and the caller still parses it. The
    /// empty text ends in GetProvince's default, so the callback receives 1.
    /// </summary>
    string GetHtml(string url, Encoding encoding)
    {
        string str = string.Empty;
        try
        {
            Uri uri = new Uri(url);
            WebRequest webRequest = WebRequest.Create(uri);

            System.IO.Stream stream = webRequest.GetResponse().GetResponseStream();
            StreamReader sr = new StreamReader(stream, encoding);
            str = sr.ReadToEnd();
        }
        catch (Exception e)
        {
            UnityEngine.Debug.Log("exception is " + e.ToString());
        }
        return str;
    }

    IEnumerator Connect()
    {
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer)
        {
            string url = strUrl;
            UnityEngine.WWW www = new UnityEngine.WWW(url);
            yield return www;
            // On a download error the message is only logged and the callback is never called.
            if (www.error != null)
            {
                UnityEngine.Debug.Log(www.error);
            }
            else
            {
                Encoding encoding = Encoding.GetEncoding("gb2312");
                using (MemoryStream memory = new MemoryStream(www.bytes))
                {
                    using (StreamReader sr = new StreamReader(memory, encoding))
                    {
                        string html = sr.ReadToEnd();
                        GetIpInfo(html);
                    }
                }
            }
            
        }
        else
        {
            yield break;
        }
    }

    void GetIpInfo(string html)
    {
        string regexTotalInfo = strRegex_TotalInfo;
        string regexIP = strRegex_IP;
        string total = string.Empty;
        string address = string.Empty;
        string result = string.Empty;
        Regex reg = new Regex(regexTotalInfo, RegexOptions.None);
        // Only the first match is used; with no match, Value is empty, and the following steps
        // work on an empty string.
        Match match = reg.Match(html);
        //all
        total = match.Value;
        html = total;
        //ip
        reg = new Regex(regexIP, RegexOptions.None);
        match = reg.Match(html);
        //IP
        result = match.Value;
        //地址
        int start = html.LastIndexOf("：") + 1;
        address = html.Substring(start);

        int index = GetProvince(address);
        if(action_OnGetProvinceIndexSuccess!=null){
            this.action_OnGetProvinceIndexSuccess(index);
        }
    }


    /// <summary>
    /// Returns 1 when info is empty or nothing matches; the first entry whose name appears in info
    /// wins, so table order decides overlaps.
    /// </summary>
    int GetProvince(string info)
    {
        int index = 1;
        if (!string.IsNullOrEmpty(info))
        {
            LuaTable table_data = table_Province;
            LuaTable temp = null;
            int count = table_data.Count;
            for (int i = 1; i <= count; i++)
            {
                temp = table_data[i] as LuaTable;
                if (info.Contains(temp["Province"].ToString()))
                {
                    index = i;
                    break;
                }
            }
        }
        return index;
    }
}
