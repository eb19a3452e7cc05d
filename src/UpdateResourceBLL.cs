/*
 * Drives the startup resource pipeline as a chain of steps. It first copies the packaged resources
 * into AppTools.DataPath when they are missing or belong to another resource version. Then, if
 * update mode is on and the network is reachable, it downloads the remote files.txt, compares MD5
 * hashes to find changed files, and downloads and LZMA-decompresses them. Finally it runs the
 * game's initialization and enters the game. Each step is a private method named after an
 * Enum_Step member and is reached through RunStep by reflection; long work runs in coroutines that
 * call RunStep for the next step when done, and all progress and results pass through the shared
 * model.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using SevenZip.Compression.LZMA;
using UnityEngine;
using dradevan;
using dradevan.framework;
using dradevan.Tools;
using dradevan.Tools.android;

public class UpdateResourceBLL : MonoBehaviour
{
    /// <summary>
    /// Scene references plus the state shared by all steps; lists and results written by one
    /// coroutine are read by the step that follows it.
    /// </summary>
    public UpdateResourceModel model;

    private void Awake()
    {
        // Screen touch stays off for as long as this loader exists; OnDestroy turns it back on.
        ConstValue.isScreenTouch = false;
    }

    private void Start()
    {
        // InitURL must run before the first step, because the check and download coroutines read
        // AppTools.WebUrl to build every URL.
        this.InitURL();
        this.RunStep(UpdateResourceModel.Enum_Step.Step0_CheckExtractResources);
    }

    private void OnDestroy()
    {
        ConstValue.isScreenTouch = true;
        ReleaseRes();
    }

    public void InitURL()
    {
        // A WebURL saved in PlayerPrefs replaces the default AppTools.WebUrl; without the key the
        // existing value is kept and only logged.
        if (PlayerPrefs.HasKey("WebURL"))
        {
            AppTools.WebUrl = PlayerPrefs.GetString("WebURL");
        }
        Print.coutForce("UpdateResourceBLL:InitURL() " + AppTools.WebUrl, Enum_Cout_Type.Info, Enum_Author.BJ, "red");
    }

    private void ReleaseRes()
    {
        // Unloads the material and texture behind each loading-screen asset and drops the
        // reference, then frees other unreferenced assets and forces a garbage collection. A block
        // whose reference is already null is skipped, so a second call only repeats the final
        // unload and collection.
        if (this.model.texture != null)
        {
            Resources.UnloadAsset(this.model.texture.material);
            Resources.UnloadAsset(this.model.texture.mainTexture);
            this.model.texture = null;
        }
        if (this.model.atlasLoading != null)
        {
            Resources.UnloadAsset(this.model.atlasLoading.spriteMaterial);
            Resources.UnloadAsset(this.model.atlasLoading.texture);
            this.model.atlasLoading = null;
        }
        if (this.model.atlrasFont != null)
        {
            Resources.UnloadAsset(this.model.atlrasFont.material);
            Resources.UnloadAsset(this.model.atlrasFont.texture);
            this.model.atlrasFont = null;
        }
        Resources.UnloadUnusedAssets();
        GC.Collect();
    }

    private void ShowHideObject_single(GameObject obj, bool show)
    {
        // Null-tolerant SetActive, so optional UI objects may be left unassigned in the model;
        // both info setters below likewise do nothing when their label is not assigned.
        if (obj != null)
        {
            obj.SetActive(show);
        }
    }

    private void SetInfo(string info)
    {
        if (this.model.labelInfo_middle != null)
        {
            this.model.labelInfo_middle.text = info;
        }
    }

    private void SetInfo_Small(string info)
    {
        if (this.model.labelInfo_Small != null)
        {
            this.model.labelInfo_Small.text = info;
        }
    }

    private void RunStep(UpdateResourceModel.Enum_Step step)
    {
        // Central dispatcher for the step chain: the step's enum name is looked up as a private
        // instance method on this class and invoked with no arguments.
        Debug.Log(">>> run step >> " + step.ToString());
        // Step99_EnterGame is 99 and Length is 100, so every declared step except Length passes
        // this range check; any other value throws.
        if ((step >= UpdateResourceModel.Enum_Step.Step0_CheckExtractResources) && (step < UpdateResourceModel.Enum_Step.Length))
        {
            BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            // The enum member name is used as the method name, so renaming either side without the
            // other makes this lookup return null and throw below.
            var method = base.GetType().GetMethod(step.ToString(), flags);
            if (method != null)
            {
                // Invoke runs the step synchronously; steps that only branch call RunStep again,
                // so a chain such as Step0 to Step2 to Step7 nests on the call stack until a
                // coroutine is started.
                method.Invoke(this, null);
            }
            else
            {
                throw new NullReferenceException("var methodStep is null.");
            }
        }
        else
        {
            throw new Exception("Param step is out of range of Enum_Step.");
        }
    }

	//step 0 开始检测提取资源
    private void Step0_CheckExtractResources()
    {
        this.ShowHideObject_single(this.model.objMiddle, true);
        this.SetInfo("资源检测中");
        // isExists is computed first, but the repair flag decides first: a nonzero
        // Key_AutoRepairApk on a local-area connection forces re-extraction even when the
        // extracted copy is current. With the flag at zero, or on any other connection, the result
        // falls back to isExists: extracted and current goes to Step2, otherwise Step1.
        bool isExists = this.CheckExtractResource();
        if (PlayerPrefs.HasKey("Key_AutoRepairApk"))
        {
            int iValue = PlayerPrefs.GetInt("Key_AutoRepairApk");
            if ((iValue != 0) && (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork))
            {
                this.RunStep(UpdateResourceModel.Enum_Step.Step1_ExtractResource);
                // The toast appears after Step1 has already started its extraction coroutine.
                AndroidManager.Toast("自动修复中，请保持WIFI连接畅通");
            }
            else if (isExists)
            {
                this.RunStep(UpdateResourceModel.Enum_Step.Step2_CheckConnect);
            }
            else
            {
                this.RunStep(UpdateResourceModel.Enum_Step.Step1_ExtractResource);
            }
        }
        else if (isExists)
        {
            this.RunStep(UpdateResourceModel.Enum_Step.Step2_CheckConnect);
        }
        else
        {
            this.RunStep(UpdateResourceModel.Enum_Step.Step1_ExtractResource);
        }
    }

	//step 1 开始提取资源
    private void Step1_ExtractResource()
    {
        this.ShowHideObject_single(this.model.objBottom, true);
        this.SetInfo("资源解压中，不消耗流量");
        // The coroutine moves on to Step2 by itself once extraction finishes.
        base.StartCoroutine(this.OnExtractResource());
    }

	//step2 开始检测网络连接情况
    private void Step2_CheckConnect()
    {
        this.ShowHideObject_single(this.model.objBottom, false);
        this.SetInfo("检测更新中");
        SetInfo_Small(string.Empty);
        // With UpdateMode off, or with no network at all, the remote check is skipped and the
        // local resources are used as they are.
        if (!AppTools.UpdateMode)
        {
            this.RunStep(UpdateResourceModel.Enum_Step.Step7_InitGameData);
        }
        else
        {
            bool flag2 = Application.internetReachability != NetworkReachability.NotReachable;
            if (flag2)
            {
                this.RunStep(UpdateResourceModel.Enum_Step.Step3_CheckUpdateResource);
            }
            else
            {
                this.RunStep(UpdateResourceModel.Enum_Step.Step7_InitGameData);
            }
        }
    }

	//step3 检测远程资源
    private void Step3_CheckUpdateResource()
    {
        // Coroutine_CheckUpdateResource, or OnTimeOut if the request takes too long, continues
        // with Step3_CheckUpdateResource_Result.
        base.StartCoroutine(Coroutine_CheckUpdateResource());
    }

	//step4 检测结果
    private void Step3_CheckUpdateResource_Result()
    {
        dradevan.Tools.Print.cout("Step3_CheckUpdateResource_Result >> " + model.enumCheckResult, dradevan.Tools.Enum_Cout_Type.Info, dradevan.Tools.Enum_Author.BJ);
        // Only NeedUpdate leads to downloading; no change, a failed or timed-out request and a
        // server resource version different from the package all go straight to game data
        // initialization.
        switch (this.model.enumCheckResult)
        {
            case UpdateResourceModel.Enum_CheckUpdateResult.NeedUpdate:
                this.RunStep(UpdateResourceModel.Enum_Step.Step4_CheckNetType);
                break;

            case UpdateResourceModel.Enum_CheckUpdateResult.NoNeedUpdate:
            case UpdateResourceModel.Enum_CheckUpdateResult.Error:
            case UpdateResourceModel.Enum_CheckUpdateResult.ResVersionNotMaching:
                this.RunStep(UpdateResourceModel.Enum_Step.Step7_InitGameData);
                break;
        }
    }

	//step5 检测网络类型
    private void Step4_CheckNetType()
    {
        // Unity's three reachability values are all covered: no network skips the update, a
        // local-area network downloads without asking and a carrier data network asks first.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            this.RunStep(UpdateResourceModel.Enum_Step.Step7_InitGameData);
        }
        else
        {
            switch (Application.internetReachability)
            {
                case NetworkReachability.ReachableViaLocalAreaNetwork:
                    this.RunStep(UpdateResourceModel.Enum_Step.Step6_UpdateResource);
                    break;

                case NetworkReachability.ReachableViaCarrierDataNetwork:
                    this.RunStep(UpdateResourceModel.Enum_Step.Step5_AskUpdate);
                    break;
            }
        }
    }

	//step6 询问是否更新资源（针对3g网络）
    private void Step5_AskUpdate()
    {
        // When the alert exists the step chain stops here until Click_Yes or Click_No continues
        // it; without an alert object the update starts without asking.
        if (this.model.objUpdateAlert != null)
        {
            this.model.objUpdateAlert.SetActive(true);
            // iUpdateSize is the summed size column of the queued files, shown as megabytes; for
            // example 3145728 / 1024 / 1024 gives 3.00 in the label.
            float fLen = (((float)this.model.iUpdateSize) / 1024f) / 1024f;
            Print.cout("update size(MB): " + fLen, Enum_Cout_Type.Info, Enum_Author.BJ,"red");
            this.model.labelUpdateSize.text = fLen.ToString("0.00");
        }
        else
        {
            this.RunStep(UpdateResourceModel.Enum_Step.Step6_UpdateResource);
        }
    }

	//step7 开始更新远程资源
    private void Step6_UpdateResource()
    {
        this.ShowHideObject_single(this.model.objBottom, true);
        this.SetInfo("更新中");
        // OnUpdateResource calls Step7 itself when every queued file has been downloaded.
        base.StartCoroutine(this.OnUpdateResource());
    }

	//step8 初始化游戏数据
    private void Step7_InitGameData()
    {
        this.ShowHideObject_single(this.model.objBottom, true);
        this.SetInfo_Small(string.Empty);
        this.SetInfo("数据初始化中");
        // Coroutine_InitGameData calls Step99_EnterGame after its last numbered step.
        base.StartCoroutine(this.Coroutine_InitGameData());
    }

	//step99 最后进入游戏
    private void Step99_EnterGame()
    {
        Manager_BLL.instance.EnterGame();
        // Destroying the object triggers OnDestroy, which restores screen touch and unloads the
        // loading-screen assets.
        DestroyImmediate(base.gameObject);
    }

    public bool CheckExtractResource()
    {
        // Returns true only when DataPath, its lua folder and files.txt all exist and the
        // ExtractResource value saved by OnExtractResource equals the current
        // AppTools.fResourceVersion. A missing key or a different version returns false, so the
        // packaged resources are extracted again.
        bool flag = (Directory.Exists(AppTools.DataPath) && Directory.Exists(AppTools.DataPath + "lua/")) &&
                    File.Exists(AppTools.DataPath + "files.txt");
        if (flag)
        {
            Print.cout("Resource isExists", Enum_Cout_Type.Info, Enum_Author.BJ);
            string str = "ExtractResource";
            if (PlayerPrefs.HasKey(str))
            {
                float num = PlayerPrefs.GetFloat(str);
                // The saved value is written from this same field at the end of OnExtractResource,
                // so an unchanged version compares equal.
                if (num != AppTools.fResourceVersion)
                {
                    string strText = "资源版本不同，解压包内资源";
                    Print.cout(strText, Enum_Cout_Type.Info, Enum_Author.BJ);
                    return false;
                }
                return true;
            }
            else
            {
                string strText = "没有Key_ExtractResource，解压包内资源";
                Print.cout(strText, Enum_Cout_Type.Info, Enum_Author.BJ);
            }
            return false;
        }
        return false;
    }

    private IEnumerator OnExtractResource()
    {
        // Rebuilds DataPath from the packaged resources listed in files.txt. The whole folder is
        // deleted first, so files downloaded by an earlier update are removed as well.
        string dataPath = AppTools.DataPath;
        string resPath = AppTools.AppContentPath_HotData;
        if (Directory.Exists(dataPath))
        {
            Directory.Delete(dataPath, true);
        }
        Directory.CreateDirectory(dataPath);
        string infile = resPath + "files.txt";
        string outfile = dataPath + "files.txt";
        if (File.Exists(outfile))
        {
            File.Delete(outfile);
        }
        string message = "正在解包文件:>files.txt";
        Print.cout(message, Enum_Cout_Type.Info, Enum_Author.BJ);
        // On Android the packaged file is read through WWW and its bytes written out; elsewhere a
        // plain File.Copy is used. The same split is repeated for every listed file.
        if (Application.platform == RuntimePlatform.Android)
        {
            WWW www = new WWW(infile);
            yield return www;
            if (www.isDone)
            {
                File.WriteAllBytes(outfile, www.bytes);
            }
            yield return 0;
        }
        else
        {
            File.Copy(infile, outfile, true);
        }
        yield return new WaitForEndOfFrame();
        // The copied files.txt drives the loop. Its first line is skipped, matching
        // Coroutine_CheckUpdateResource, which treats that line as the version header; each later
        // line gives the relative path as its first '|' field.
        string[] files = File.ReadAllLines(outfile);
        string[] fs;
        int len = files.Length;
        string file;
        string dir;
        string outfile_zip;
        bool isAssetbundle = false;
        StringBuilder sb = new StringBuilder();
        this.model.scriptProgressBarInfo.SetValue(0, len);
        for (int i = 1; i < len; i++)
        {
            file = files[i];
            fs = file.Split(new char[] { '|' });
            infile = resPath + fs[0];
            outfile = dataPath + fs[0];
            // Asset bundles are stored twice: the compressed bytes under zip_ plus the name, and
            // the LZMA-decompressed result under the plain name. Coroutine_CheckUpdateResource
            // hashes the zip_ copy, so that file has to stay.
            outfile_zip = dataPath + "zip_" + fs[0];
            isAssetbundle = this.IsAssetBundleFile(fs[0]);
            message = "正在解包文件:>" + fs[0];
            SetSmallInfo(i + 1, len, sb);
            this.model.scriptProgressBarInfo.NextStep();
            dir = Path.GetDirectoryName(outfile);
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            if (Application.platform == RuntimePlatform.Android)
            {
                WWW www = new WWW(infile);
                yield return www;
                if (www.isDone)
                {
                    if (isAssetbundle)
                    {
                        File.WriteAllBytes(outfile_zip, www.bytes);
                        DecompressFileLZMA(www.bytes, outfile);
                    }
                    else
                    {
                        File.WriteAllBytes(outfile, www.bytes);
                    }
                }
                yield return 0;
            }
            else
            {
                // The target is removed before copying; for asset bundles DecompressFileLZMA then
                // recreates it from the zip_ copy.
                AppTools.DeleteFile(outfile);
                if (isAssetbundle)
                {
                    File.Copy(infile, outfile_zip, true);
                    DecompressFileLZMA(infile, outfile);
                }
                else
                {
                    File.Copy(infile, outfile, true);
                }
            }
            // Yielding once per file lets the progress bar and label redraw during a long
            // extraction.
            yield return new WaitForEndOfFrame();
        }
        message = "解包完成!!!";
        Print.cout(message, Enum_Cout_Type.Info, Enum_Author.BJ);
        string key = "ExtractResource";
        // Recording the version is what lets CheckExtractResource skip extraction on the next
        // launch; an interrupted extraction never reaches this line, so it runs again.
        PlayerPrefs.SetFloat(key, AppTools.fResourceVersion);
        PlayerPrefs.Save();
        yield return new WaitForSeconds(0.1f);
        this.RunStep(UpdateResourceModel.Enum_Step.Step2_CheckConnect);
    }

    private void OnTimeOut(List<object> list)
    {
        // Timer callback registered by Coroutine_CheckUpdateResource. It marks the check as timed
        // out and failed and reports the result at once, which leads to Step7; the coroutine sees
        // isTimeOut when its request returns and stops instead of reporting a second result.
        this.model.isTimeOut = true;
        this.model.enumCheckResult = UpdateResourceModel.Enum_CheckUpdateResult.Error;

        RunStep(UpdateResourceModel.Enum_Step.Step3_CheckUpdateResource_Result);
        Print.coutForce("Update OnTimeOut call!~ ", Enum_Cout_Type.Error, Enum_Author.BJ);
    }

    private IEnumerator Coroutine_CheckUpdateResource()
    {
        // Compares the remote file list with DataPath, fills listUpdateFiles, listUpdateFiles_zip
        // and iUpdateSize for the download step, then reports through
        // Step3_CheckUpdateResource_Result. Both lists are cleared first so entries from an
        // earlier check do not carry over.
        this.model.listUpdateFiles.Clear();
        this.model.listUpdateFiles_zip.Clear();
        string dataPath = AppTools.DataPath;
        string url = AppTools.WebUrl;
        string random = DateTime.Now.ToString("yyyymmddhhmmss");
        // The time-based query value makes each request URL differ, so a cached files.txt is not
        // returned.
        string listUrl = url + "files.txt?v=" + random;
        dradevan.Tools.Print.cout("LoadUpdate---->>>" + listUrl, Enum_Cout_Type.Info, Enum_Author.BJ);
        WWW www = new WWW(listUrl);
        // The returned key lets ClearTimeData cancel the timer when the request comes back in
        // time; if the timer fires first, OnTimeOut reports the result instead.
        this.model.iKey_CheckTime = TimeCounter.AddTimeData(this.model.fTotalWaitTime, OnTimeOut, null, false, true);
        yield return www;
        if (this.model.isTimeOut)
        {
            Print.coutForce("Update TimeOut!~ ", Enum_Cout_Type.Error, Enum_Author.BJ);
            yield break;
        }
        else
        {
            TimeCounter.ClearTimeData(this.model.iKey_CheckTime);
            // A failed request leaves both lists empty and reports Error, which skips the update.
            if (www.error != null)
            {
                Print.coutForce("Update Failed!~ " + www.error, Enum_Cout_Type.Error, Enum_Author.BJ);
                this.model.enumCheckResult = UpdateResourceModel.Enum_CheckUpdateResult.Error;
            }
            else
            {
                if (!Directory.Exists(dataPath))
                {
                    Directory.CreateDirectory(dataPath);
                }
                // The server list replaces the local files.txt before any file is compared.
                File.WriteAllBytes(dataPath + "files.txt", www.bytes);
                var filesText = www.text;
                var files = filesText.Split('\n');
                bool isAssetbundle = false;
                string[] keyValue;
                string message = string.Empty;
                string fileName = null;
                string fileName_zip = null;
                string localfile = null;
                string path = null;
                bool isExists = false;
                bool isNeedUpdate = false;
                string remoteMd5 = null;
                string localMd5 = null;
                this.model.iUpdateSize = 0L;
                long iTempValue = 0L;
                // The first line of the server list carries the resource version in its first '|'
                // field; for example a line starting 12| gives 12.
                if (files.Length > 0)
                {
                    this.Init_GameData(files[0]);
                }

                // A server resource version different from the packaged AppTools.iResourceVersion
                // turns off hot update for this launch: nothing is compared or downloaded and the
                // game starts with the local files.
                if (this.model.iServerResVersion != AppTools.iResourceVersion)
                {
                    this.model.enumCheckResult = UpdateResourceModel.Enum_CheckUpdateResult.ResVersionNotMaching;
                    Print.cout(string.Format("资源版本号不同，直接进入游戏. Server version is {0}, Package Version is {1}", this.model.iServerResVersion, AppTools.fResourceVersion), Enum_Cout_Type.Info, Enum_Author.BJ, "red");
                    this.RunStep(UpdateResourceModel.Enum_Step.Step3_CheckUpdateResource_Result);
                    yield break;
                }
                else
                {
                    for (int i = 1; i < files.Length; i++)
                    {
                        // Each later line has the form path|md5|size; empty lines, such as the one
                        // after a trailing newline, are skipped.
                        if (string.IsNullOrEmpty(files[i]))
                        {
                            continue;
                        }
                        keyValue = files[i].Split('|');
                        fileName = keyValue[0];
                        fileName_zip = "zip_" + fileName;
                        // For asset bundles the hash is taken of the compressed zip_ file, the
                        // form in which bundles are both extracted and downloaded.
                        isAssetbundle = this.IsAssetBundleFile(fileName);
                        if (isAssetbundle)
                        {
                            localfile = (dataPath+ fileName_zip).Trim();
                        }
                        else
                        {
                            localfile = (dataPath + fileName).Trim();
                        }
                        // Both the file to be written and its decompressed target must resolve
                        // inside DataPath; an entry whose path climbs out, such as ../x, is logged
                        // and skipped.
                        if (!IsInsideFolder(dataPath, localfile) || !IsInsideFolder(dataPath, (dataPath + fileName).Trim()))
                        {
                            Print.coutForce("Skip file outside data path: " + fileName, Enum_Cout_Type.Error, Enum_Author.BJ);
                            continue;
                        }
                        path = Path.GetDirectoryName(localfile);
                        if (!Directory.Exists(path))
                        {
                            Directory.CreateDirectory(path);
                        }
                        isExists = File.Exists(localfile);
                        isNeedUpdate = false;
                        if (isExists)
                        {
                            // The listed hash is trimmed before comparing; a local file whose MD5
                            // differs is deleted before it is queued for download.
                            remoteMd5 = keyValue[1].Trim();
                            localMd5 = AppTools.md5file(localfile);
                            isNeedUpdate = !remoteMd5.Equals(localMd5);
                            if (isNeedUpdate)
                            {
                                AppTools.DeleteFile(localfile);
                            }
                        }
                        else
                        {
                            isNeedUpdate = true;
                        }
                        if (isNeedUpdate)
                        {
                            // The size column is added to iUpdateSize only when it parses as a
                            // long; otherwise the file is still queued but adds nothing to the
                            // shown size.
                            if (long.TryParse(keyValue[2], out iTempValue))
                            {
                                this.model.iUpdateSize += iTempValue;
                            }
                            Print.cout("Update file: " + fileName, Enum_Cout_Type.Info, Enum_Author.BJ, "yellow");
                            // The two lists are only ever appended here together and cleared
                            // together, so index i of listUpdateFiles_zip always belongs to index
                            // i of listUpdateFiles; OnUpdateResource relies on this.
                            this.model.listUpdateFiles.Add(fileName);
                            this.model.listUpdateFiles_zip.Add(fileName_zip);
                        }
                    }
                    if (this.model.listUpdateFiles.Count == 0)
                    {
                        this.model.enumCheckResult = UpdateResourceModel.Enum_CheckUpdateResult.NoNeedUpdate;
                    }
                    else
                    {
                        this.model.enumCheckResult = UpdateResourceModel.Enum_CheckUpdateResult.NeedUpdate;
                    }
                }
            }
        }
        // Waits one frame before reporting; the Error path also reaches this point.
        yield return new WaitForEndOfFrame();
        this.RunStep(UpdateResourceModel.Enum_Step.Step3_CheckUpdateResource_Result);
    }

    private IEnumerator OnUpdateResource()
    {
        // Downloads every queued file one at a time, waiting for each before starting the next,
        // and decompresses asset bundles into their plain names. listDownloadFiles is cleared so
        // that only completions from this run count.
        this.model.listDownloadFiles.Clear();
        string dataPath = AppTools.DataPath;
        string random = DateTime.Now.ToString("yyyymmddhhmmss");
        string url = AppTools.WebUrl;
        string fileName = null;
        string fileName_zip = null;
        string fileName_unzip = null;
        string fileUrl = null;
        string localfile = null;
        bool isAssetbundle = false;
        int len = this.model.listUpdateFiles.Count;
        StringBuilder sb = new StringBuilder();
        this.model.scriptProgressBarInfo.SetValue(0, len);
        for (int i = 0; i < len; i++)
        {
            fileName = this.model.listUpdateFiles[i];
            fileUrl = url + fileName + "?v=" + random;
            Debug.Log("down load file >> " + fileUrl);
            isAssetbundle = this.IsAssetBundleFile(fileName);
            // Asset bundles download to the zip_ path and are then decompressed to the plain path;
            // other files download straight to their final path.
            if (isAssetbundle)
            {
                fileName_zip = this.model.listUpdateFiles_zip[i];
                fileName_unzip = (dataPath + fileName).Trim();
                localfile = (dataPath + fileName_zip).Trim();
            }
            else
            {
                localfile = (dataPath + fileName).Trim();
            }
            SetSmallInfo(i + 1, len, sb);
            this.model.scriptProgressBarInfo.NextStep();
            // BeginDownload only queues the work; the loop below polls once per frame until
            // OnThreadCompleted has recorded a completion whose value equals localfile.
            this.BeginDownload(fileUrl, localfile);
            while (!IsDownOK(localfile))
            {
                yield return new WaitForEndOfFrame();
            }
            if (isAssetbundle)
            {
                DecompressFileLZMA(localfile, fileName_unzip);
            }
        }
        yield return new WaitForEndOfFrame();
        string message = "更新完成!!";
        dradevan.Tools.Print.cout(message, Enum_Cout_Type.Info, Enum_Author.BJ);
        // A pending auto-repair request counts as done once all files are downloaded, so the key
        // is removed and Step0 no longer forces re-extraction.
        if (PlayerPrefs.HasKey("Key_AutoRepairApk"))
        {
            PlayerPrefs.DeleteKey("Key_AutoRepairApk");
            PlayerPrefs.Save();
            AndroidManager.Toast("游戏修复成功");
        }
        this.RunStep(UpdateResourceModel.Enum_Step.Step7_InitGameData);
    }

    private bool IsDownOK(string file)
    {
        // Exact string match, so the completion value must equal the localfile string passed to
        // BeginDownload.
        return this.model.listDownloadFiles.Contains(file);
    }

    private void BeginDownload(string url, string file)
    {
        // The event carries the URL and then the destination path under the key UpdateDownload;
        // its completion comes back through OnThreadCompleted.
        object[] param = { url, file };
        ThreadEvent ev = new ThreadEvent();
        ev.Key = "UpdateDownload";
        ev.evParams.AddRange(param);
        ThreadManager.ins.AddEvent(ev, this.OnThreadCompleted);
    }

    private void OnThreadCompleted(NotiData data)
    {
        // Only UpdateDownload completions are recorded; UpdateExtract and any other event names
        // change nothing.
        switch (data.evName)
        {
            case "UpdateExtract":
            {
                break;
            }

            case "UpdateDownload":
            {
                this.model.listDownloadFiles.Add(data.evParam.ToString());
                break;
            }
        }
    }

    private static bool IsInsideFolder(string baseDir, string path)
    {
        // Both paths are made absolute so that ./ and ../ segments are resolved before comparing;
        // an empty or null base means the current directory.
        string root = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir);
        // The trailing separator stops a sibling with the same prefix from passing: with root
        // /data/res, the path /data/res2/a would otherwise match.
        if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()) && !root.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
        {
            root += Path.DirectorySeparatorChar;
        }
        string full = Path.GetFullPath(path);
        // The prefix test ignores case.
        return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
    }

    private bool IsAssetBundleFile(string path)
    {
        // Matches .assetbundle anywhere in the path, not only as the ending, and treats null or
        // empty as not a bundle.
        if (string.IsNullOrEmpty(path))
        {
            return false;
        }
        else
        {
            return path.Contains(".assetbundle");
        }
    }

    private static void DecompressFileLZMA(byte[] inDatas, string outFile)
    {
        // Decodes data in the LZMA SDK's .lzma layout: 5 bytes of coder properties, an 8-byte
        // uncompressed size read with BitConverter, then the compressed stream. The output file is
        // created or overwritten. This overload takes bytes already in memory, as read through WWW
        // on Android.
        SevenZip.Compression.LZMA.Decoder coder = new SevenZip.Compression.LZMA.Decoder();
        Stream inStream = new MemoryStream(inDatas);
        FileStream outStream = new FileStream(outFile, FileMode.Create);
        byte[] properties = new byte[5];
        inStream.Read(properties, 0, 5);
        byte[] numArray2 = new byte[8];
        inStream.Read(numArray2, 0, 8);
        long outSize = BitConverter.ToInt64(numArray2, 0);
        coder.SetDecoderProperties(properties);
        coder.Code(inStream, outStream, inStream.Length, outSize, null);
        outStream.Flush();
        outStream.Close();
        inStream.Close();
    }

    public static void DecompressFileLZMA(string inFile, string outFile)
    {
        // Same decoding as the byte-array overload, with the compressed input read from a file.
        SevenZip.Compression.LZMA.Decoder coder = new SevenZip.Compression.LZMA.Decoder();
        FileStream inStream = new FileStream(inFile, FileMode.Open);
        FileStream outStream = new FileStream(outFile, FileMode.Create);
        byte[] properties = new byte[5];
        inStream.Read(properties, 0, 5);
        byte[] numArray2 = new byte[8];
        inStream.Read(numArray2, 0, 8);
        long outSize = BitConverter.ToInt64(numArray2, 0);
        coder.SetDecoderProperties(properties);
        coder.Code(inStream, outStream, inStream.Length, outSize, null);
        outStream.Flush();
        outStream.Close();
        inStream.Close();
    }

    private IEnumerator Coroutine_InitGameData()
    {
        // Runs the game's initialization in 15 numbered steps, one per frame, advancing the
        // progress bar after each, then enters the game.
        StringBuilder sb = new StringBuilder();
        int totalStep = 15;
        this.model.scriptProgressBarInfo.SetValue(0, totalStep);
        yield return new WaitForEndOfFrame();
        for (int i = 0; i < totalStep; i++)
        {
			// ------ 等待加载Lua数据 ------
            if (Manager_BLL.instance.model.isWait_LoadLua)
            {
                // While Lua data is still loading, i-- cancels the loop's i++ so the same step is
                // retried next frame; this check comes before every step, step 0 included.
                i--;
                yield return new WaitForEndOfFrame();
                continue;
			}

            // Steps 0, 1 and 13 do nothing but still advance the bar; the rest run in order:
            // OnResourceInitOver, InitResource 0 to 4, InitAwake, InitData 0 to 2, InitStart,
            // OnStartGame.
            switch (i)
            {
                case 1:
                    break;

                case 2:
                    Manager_BLL.instance.OnResourceInitOver();
                    break;

                case 3:
                    Manager_BLL.instance.InitResource(0);
                    break;

                case 4:
                    Manager_BLL.instance.InitResource(1);
                    break;

                case 5:
                    Manager_BLL.instance.InitResource(2);
                    break;

                case 6:
                    Manager_BLL.instance.InitResource(3);
                    break;

                case 7:
                    Manager_BLL.instance.InitResource(4);
                    break;

                case 8:
                    Manager_BLL.instance.InitAwake();
                    break;

                case 9:
                    Manager_BLL.instance.InitData(0);
                    break;

                case 10:
                    Manager_BLL.instance.InitData(1);
                    break;

                case 11:
                    Manager_BLL.instance.InitData(2);
                    break;

                case 12:
                    Manager_BLL.instance.InitStart();
                    break;

                case 13:
                    break;

                case 14:
                    Manager_BLL.instance.OnStartGame();
                    break;
            }
            SetSmallInfo(i + 1, totalStep, sb);
            this.model.scriptProgressBarInfo.NextStep();
            yield return new WaitForEndOfFrame();
        }
        this.RunStep(UpdateResourceModel.Enum_Step.Step99_EnterGame);
    }

    private void SetSmallInfo(int current, int max, StringBuilder sb)
    {
        // Writes current/max, for example 3/15, into the small label, then empties the builder so
        // the same instance can be reused by the next call.
        sb.Append(current);
        sb.Append('/');
        sb.Append(max);
        this.SetInfo_Small(sb.ToString());
        sb.Remove(0, sb.Length);
    }

    private void Init_GameData(string data)
    {
        // Reads the server resource version from the first '|' field. Split always returns at
        // least one element, so the parse is always attempted; when it fails, TryParse leaves
        // iServerResVersion at 0.
        string[] texts = data.Split('|');
        this.model.iServerResVersion = -1;
        if (texts.Length > 0)
        {
            bool isParse = int.TryParse(texts[0], out this.model.iServerResVersion);
            if (!isParse)
            {
                Print.coutForce("UpdateResourceBLL.Init_GameData() 无法解析服务器资源版本.",Enum_Cout_Type.Error,Enum_Author.BJ);
            }
        }
    }

    public void Click_Yes()
    {
        // Buttons of the alert shown by Step5: yes starts the download, no skips it and goes to
        // game data initialization; both hide the alert after starting the next step.
        this.RunStep(UpdateResourceModel.Enum_Step.Step6_UpdateResource);
        this.model.objUpdateAlert.SetActive(false);
    }

    public void Click_No()
    {
        this.RunStep(UpdateResourceModel.Enum_Step.Step7_InitGameData);
        this.model.objUpdateAlert.SetActive(false);
    }
}
