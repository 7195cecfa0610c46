/*
 * Builds the Lua namespace tree, registers each wrap class inside it, and then gives the state to
 * EventManager.
 */
using LuaInterface;

/// <summary>Registers the wraps, each in the Lua module of its namespace.</summary>
public static class LuaBinder
{
	public static void Bind(LuaState L)
	{
		// null opens the global table, so the wraps registered right after it become globals.
		L.BeginModule(null);
		EventManagerWrap.Register(L);
		SendMessageTypeWrap.Register(L);
		UGUIEventListenerWrap.Register(L);
		NetManagerWrap.Register(L);
		NetRequestWrap.Register(L);
		Singleton_LoadingViewManagerWrap.Register(L);
		LoadingViewManagerWrap.Register(L);
		AudioEnumsWrap.Register(L);
		// Each BeginModule opens a child table of the module currently open, and its EndModule
		// closes it. The wraps registered between them land under AudioEnums, so the pairs must
		// match.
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
		GameFramework_EffectInfoWrap.Register(L);
		GameFramework_GameEffectDataWrap.Register(L);
		GameFramework_Lua2CSharpWrap.Register(L);
		GameFramework_ResourceManagerWrap.Register(L);
		L.BeginModule("Lua");
		GameFramework_Lua_LuaBehaviourWrap.Register(L);
		L.EndModule();
		L.BeginModule("ObjectPool");
		GameFramework_ObjectPool_NormalPoolWrap.Register(L);
		L.EndModule();
		L.EndModule();
		// The tree is three levels deep, so the wrap registered inside it ends up under
		// UnityEngine.UI.Image, and the three EndModule calls that follow climb back out.
		L.BeginModule("UnityEngine");
		L.BeginModule("UI");
		L.BeginModule("Image");
		UnityEngine_UI_Image_FillMethodWrap.Register(L);
		L.EndModule();
		L.EndModule();
		L.EndModule();
		// This last EndModule closes the global module opened first.
		L.EndModule();
		// EventManager makes the tables it fires from C# in the state being bound.
		EventManager.luaState = L;
	}
}
