using LuaInterface;

/// <summary>
/// Registers the wraps in the build, each in the Lua module of its namespace. A wrap that joins the
/// build later is one Register line in its module.
/// </summary>
public static class LuaBinder
{
	public static void Bind(LuaState L)
	{
		L.BeginModule(null);
		EventManagerWrap.Register(L);
		SendMessageTypeWrap.Register(L);
		UGUIEventListenerWrap.Register(L);
		AudioEnumsWrap.Register(L);
		L.BeginModule("AudioEnums");
		AudioEnums_MusicIdWrap.Register(L);
		AudioEnums_SoundIdWrap.Register(L);
		L.EndModule();
		L.BeginModule("DG");
		L.BeginModule("Tweening");
		DG_Tweening_TweenSettingsExtensionsWrap.Register(L);
		L.EndModule();
		L.EndModule();
		L.BeginModule("DragonBones");
		DragonBones_ArmatureWrap.Register(L);
		DragonBones_UnityEventDispatcher_DragonBones_EventObjectWrap.Register(L);
		L.EndModule();
		L.BeginModule("FairyGUI");
		FairyGUI_PackageItemWrap.Register(L);
		L.EndModule();
		L.BeginModule("GameFramework");
		GameFramework_AudioCompositeTypeWrap.Register(L);
		GameFramework_DynamicDownLoadPicWrap.Register(L);
		GameFramework_EffectLoopTypeWrap.Register(L);
		L.BeginModule("Lua");
		L.EndModule();
		L.BeginModule("ObjectPool");
		L.EndModule();
		L.EndModule();
		L.BeginModule("UnityEngine");
		L.BeginModule("UI");
		L.BeginModule("Image");
		UnityEngine_UI_Image_FillMethodWrap.Register(L);
		L.EndModule();
		L.EndModule();
		L.EndModule();
		L.EndModule();
		// EventManager makes the tables it fires from C# in the state being bound.
		EventManager.luaState = L;
	}
}
