/*
 * Static entry points that Lua scripts call into C#. Most methods fetch a system module through
 * Utility.GetSystemModule on every call and forward to it. Effect and resource calls go to
 * singleton instances instead. Lua callbacks are wrapped in C# lambdas that invoke the LuaFunction
 * only when it is non-null, and integer UI types from Lua are cast to UIGroupType.
 */
using DG.Tweening;
using DragonBones;
using FairyGUI;
using GameFramework.Debugger;
using GameFramework.NetWork;
using GameFramework.Scene;
using GameFramework.UI;
using System;
using System.Net.Sockets;
using LuaInterface;
using UnityEngine;


namespace GameFramework
{
    /// <summary>
    /// Lua执行C#的请求
    /// </summary>
    public class Lua2CSharp
    {
        # region Debugger

        /// <summary>
        /// Reads the LogManager flag on every call, so a change to it is seen by the next call.
        /// </summary>
        public static bool IsDebug()
        {
            return Utility.GetSystemModule<LogManager>().IsDebugLog;
        }

        #endregion


        #region FairyGUI

        /// <summary>
        /// The Lua table and callback pass straight to FairyUIManager.InitPackage, which sets what
        /// shape they must have.
        /// </summary>
        public static void OnInitFGUIPackage(LuaTable tab, LuaFunction func)
        {
            FairyUIManager fGui = Utility.GetSystemModule<FairyUIManager>();
            fGui.InitPackage(tab, func);
        }

        /// <summary>
        /// args are forwarded unchanged to the manager's OpenUI, and its FairyUI result is returned
        /// as is.
        /// </summary>
        public static FairyUI OpenFUI(string pkgname, string pageName, FairyUIType uitype, params object[] args)
        {
            FairyUIManager fGui = Utility.GetSystemModule<FairyUIManager>();
            return fGui.OpenUI(pkgname, pageName, uitype, args);
        }

        public static FairyUI GetCurrentFUI()
        {
            FairyUIManager fGui = Utility.GetSystemModule<FairyUIManager>();
            return fGui.GetCurrentUI();
        }

        //根据包名得到UI对象
        public static FairyUI GetFUI(string pkgname)
        {
            FairyUIManager fGui = Utility.GetSystemModule<FairyUIManager>();
            return fGui.GetUI(pkgname);
        }

        //根据pak和组件名创建GObject
        public static void CreateGObject(string pkg, string comname, Action<GObject> callback, bool async = false)
        {
            FairyUIManager fGui = Utility.GetSystemModule<FairyUIManager>();
            fGui.CreateGObject(pkg, comname, callback, async);
        }

        /// <summary>
        /// With no name, this hides the manager's current page; the overload below hides a page by
        /// name.
        /// </summary>
        public static void CloseFUI()
        {
            FairyUIManager fGui = Utility.GetSystemModule<FairyUIManager>();
            fGui.HideCurrPage();
        }

        public static void CloseFUI(string uiname)
        {
            FairyUIManager fGui = Utility.GetSystemModule<FairyUIManager>();
            fGui.HidePage(uiname);
        }

        public static void CloseAllFUI()
        {
            FairyUIManager fGui = Utility.GetSystemModule<FairyUIManager>();
            fGui.CloseAllPages();
        }

        #endregion


        #region UGUI

        /// <summary>
        /// uiType is a raw int from Lua, cast to UIGroupType without a range check. The returned
        /// serial id is the handle later passed to HasUIForm(int) and CloseUI(int).
        /// </summary>
        public static int OpenUI(string uiFormAssetName, int uiType)
        {
            UIManager uiMgr = Utility.GetSystemModule<UIManager>();
            int serialID = uiMgr.OpenUIForm(uiFormAssetName, (UIGroupType)uiType);
            return serialID;
        }

        public static bool HasUIForm(int serialId)
        {
            UIManager uiMgr = Utility.GetSystemModule<UIManager>();
            return uiMgr.HasUIForm(serialId);
        }

        public static bool HasUIForm(string uiFormAssetName)
        {
            UIManager uiMgr = Utility.GetSystemModule<UIManager>();
            return uiMgr.HasUIForm(uiFormAssetName);
        }

        /// <summary>
        /// Calls BackUIForm rather than closing by id, so the manager decides which form goes.
        /// </summary>
        public static void CloseUI()
        {
            UIManager uiMgr = Utility.GetSystemModule<UIManager>();
            uiMgr.BackUIForm();
        }
        public static void CloseUI(int serialId)
        {
            UIManager uiMgr = Utility.GetSystemModule<UIManager>();
            uiMgr.CloseUIForm(serialId);
        }
        public static void CloseGroupUIForms(int uiType)
        {
            UIManager uiMgr = Utility.GetSystemModule<UIManager>();
            uiMgr.CloseGroupUIForms((UIGroupType)uiType);
        }

        public static void CloseAllUI()
        {
            UIManager uiMgr = Utility.GetSystemModule<UIManager>();
            uiMgr.CloseAllLoadedUIForms();
        }

        public static void ClearAllUI()
        {
            UIManager uiMgr = Utility.GetSystemModule<UIManager>();
            uiMgr.ClearAllUI();
        }

        public static void LockUIEvent()
        {
            UIManager uiMgr = Utility.GetSystemModule<UIManager>();
            uiMgr.LockUIEvent();
        }

        /// <summary>
        /// The unlock is requested for UIGroupType.None, and ForceUnLock defaults to false.
        /// </summary>
        public static void UnLockUIEvent(bool ForceUnLock = false)
        {
            UIManager uiMgr = Utility.GetSystemModule<UIManager>();
            uiMgr.UnLockUIEvent(UIGroupType.None, ForceUnLock);
        }

        public static Camera GetUICamera()
        {
            UIManager uiMgr = Utility.GetSystemModule<UIManager>();
            return uiMgr.UICamera;
        }
        #endregion
        #region SceneManager
        public static void EnterScene(string sceneName)
        {
            SceneManager sceneMgr = Utility.GetSystemModule<SceneManager>();
            sceneMgr.EnterScene(sceneName);
        }

        /// <summary>
        /// 场景加载事件流程
        /// </summary>
        /// <param name="startCall"></param>
        /// <param name="progressCall"></param>
        /// <param name="completeCall"></param>
        public static void AddSceneLoadEvent(LuaFunction startCall, LuaFunction progressCall, LuaFunction completeCall)
        {
            // The three Lua callbacks are registered with SceneManager one by one, in start,
            // progress, complete order.
            SceneManager sceneMgr = Utility.GetSystemModule<SceneManager>();
            sceneMgr.AddLoadStartLuaCall(startCall);
            sceneMgr.AddLoadProgressLuaCall(progressCall);
            sceneMgr.AddLoadCompleteLuaCall(completeCall);
        }

        #endregion

        #region EffectManager

        /// <summary>
        /// Returns an int guid that identifies the effect for StopEffect and GetEffectData. The
        /// defaults are layer 0, EffectLoopType.None and customEndTime 0.
        /// </summary>
        public static int PlayEffect(GameObject root, string widgetPath, int effectLayer = 0, EffectLoopType effectLoopType = EffectLoopType.None, float customEndTime = 0.0f)
        {
            return EffectManager.Instance.PlayEffect(root, widgetPath, effectLayer, effectLoopType, customEndTime);
        }

        public static void StopEffect(int effectGuid)
        {
            EffectManager.Instance.StopEffect(effectGuid);
        }

        public static GameEffectData GetEffectData(int effectGuid)
        {
            return EffectManager.Instance.GetEffectData(effectGuid);
        }

        public static void OnDisposeEffect()
        {
            EffectManager.Instance.OnDispose();
        }

        #endregion

        #region Resources
        public static UnityEngine.Object LoadObj(string abName)
        {
            // abName is treated as an asset data path and loaded as a plain UnityEngine.Object.
            return ResourceManager.Instance.LoadAssetDataPath<UnityEngine.Object>(abName);
        }

        public static Sprite LoadSprite(string atlasName, string spriteName)
        {
            return ResourceManager.Instance.GetSpriteFormAtlas(atlasName, spriteName);
        }

        public static Sprite LoadTextureSpriteByPath(string path)
        {
            return ResourceManager.Instance.GetTextureSpriteByPath(path);
        }
        #endregion

        #region dragonBones
        public static void dragonBones(UnityArmatureComponent armatureComponent, string fileName)
        {
            UnityFactory unityFactory = UnityFactory.factory;
            // Swaps the armature's skin for the default skin of the armature data registered under
            // fileName. That data is read without a null check, so it must exist.
            unityFactory.ReplaceSkin(armatureComponent.armature, unityFactory.GetArmatureData(fileName).defaultSkin);
        }
        #endregion

        #region file

        public static string LoadLinesFromFile(string path)
        {
            // Loads a TextAsset and returns its whole text as one string. If the load gives null,
            // reading text throws.
            var data = ResourceManager.Instance.LoadAssetDataPath<TextAsset>(path);
            return data.text;
        }

        #endregion


        #region NetwWork

        /// <summary>
        /// 连接网络
        /// </summary>
        /// <param name="address"></param>
        /// <param name="port"></param>
        public static void ConnectNet(string address, int port)
        {
            NetWorkManager netMgr = Utility.GetSystemModule<NetWorkManager>();
            netMgr.ConnectService(address, port);
        }
        public static void SendNetMsg(int msgId, LuaByteBuffer luabuffer)
        {
            NetWorkManager netMgr = Utility.GetSystemModule<NetWorkManager>();
            // msgId is narrowed to short, so ids above 32767 wrap; for example, 40000 becomes
            // -25536. Only the LuaByteBuffer's byte buffer is queued.
            netMgr.AddNetMsg((short)msgId, luabuffer.buffer);
        }
        
        //断线重连
        public static void ReConnectNet()
        {
            NetWorkManager netMgr = Utility.GetSystemModule<NetWorkManager>();
            netMgr.ReConnectNet();
        }

        public static void DisConnectNet()
        {
            NetWorkManager netMgr = Utility.GetSystemModule<NetWorkManager>();
            netMgr.DisConnectNet();
        }
        #endregion

        /// <summary>
        /// 布阵界面上阵参数
        /// </summary>
        /// <param name="toBattleData"></param>
        /// <param name="func"></param>
        public static void SetArrangmentHero(LuaTable toBattleData, LuaFunction func)
        {
            // Only entries whose value is itself a Lua table are read; other entries are skipped.
            // For each, slotId and templateId are converted to int and logged. A failure reading
            // either value is written to the console and then rethrown.
            var sendData = LuaHelper.Table2Dictionary(toBattleData);
            foreach (var item in sendData)
            {
                var valueData = item.Value as LuaTable;
                if (valueData != null)
                {
                    var heroData = LuaHelper.Table2Dictionary(valueData);
                    try
                    {
                        int slotId = Convert.ToInt32(heroData["slotId"]);
                        int heroId = Convert.ToInt32(heroData["templateId"]);
                        Debug.Log("slotId" + slotId + "templateId:" + heroId);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e);
                        throw;
                    }
                }
            }
        }

        #region Common

        /// <summary>
        /// 克隆预制体
        /// </summary>
        /// <param name="root"></param>
        /// <param name="path"></param>
        public static GameObject CommonCloneObj(GameObject root, string path)
        {
            // The object comes from CommonPool. DestroyCommonObj below hands objects back to the
            // same pool.
            return CommonPool.CreateCommonObj(root, path);
        }

        /// <summary>
        /// 回收预制体
        /// </summary>
        /// <param name="obj"></param>
        public static void DestroyCommonObj(GameObject obj)
        {
            CommonPool.DestroyCommonObj(obj);
        }
        
        /// <summary>
        /// 播放动画
        /// </summary>
        /// <param name="loader"></param>
        /// <param name="pos"></param>
        /// <param name="fileName"></param>
        /// <param name="animname"></param>
        /// <param name="playtimes"></param>
        /// <param name="func"></param>
        /// <returns></returns>
        public static UnityArmatureComponent PlayDragonBone(GLoader3D loader, Vector2 pos, string fileName, string animname, int playtimes = -1, LuaFunction func = null)
        {
            FairyUIManager fGui = Utility.GetSystemModule<FairyUIManager>();
            // playtimes defaults to -1 and is forwarded unchanged. The completion lambda passes
            // the component to func only when func is set, so Lua may pass nil.
            var armature =  fGui.PlayDragonBone(loader, pos, fileName, animname, playtimes, (com) =>
            {
                func?.Call(com);
            });
            return armature;
        }

        #endregion

        #region Https


        public static void LoadHttpsPicWithLoader(FairyGUI.GLoader loader, string url)
        {
            FairyUIManager fGui = Utility.GetSystemModule<FairyUIManager>();
            fGui.LoadHttpsPicWithLoader(loader, url);
        }

        public static DynamicDownLoadPic LoadHttpsPic(string url, LuaFunction function)
        {
            FairyUIManager fGui = Utility.GetSystemModule<FairyUIManager>();
            // The DynamicDownLoadPic handle returns at once. The texture reaches Lua later through
            // the wrapped callback, which does nothing when function is null.
            return fGui.LoadHttpsPic(url, (texture2D) =>
            {
                function?.Call(texture2D);
            });
        }

        #endregion
    }
}
