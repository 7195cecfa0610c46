/*
 * Static entry points for logic setup and teardown. Init starts the model manager before the
 * controllers, dispose reverses that order, and saving is handed to UserDataPrefs.
 */
using GameFramework.LogicModel;
using UnityEngine;

namespace GameFramework
{
    public class LogicManager
    {
        public static void OnInit()
        {
            ModelManager.Instance.OnInit();

            InitCtrl();
        }

        public static void OnDispose()
        {
            DisposeCtrl();

            ModelManager.Instance.OnRelease();
        }
        
        public static void OnSaveAllData()
        {
            UserDataPrefs.OnSave();
        }

        private static void InitCtrl()
        {

        }

        private static void DisposeCtrl()
        {
        }
    }

}
