/*
 * Assigns itself to the inherited instance field when constructed, and reads script files
 * unchanged through the base implementation.
 */
using UnityEngine;
using System;
using LuaInterface;
using Object = UnityEngine.Object;

namespace GameFramework.Lua {
    public class LuaLoader : LuaFileUtils {
        public LuaLoader() {
            instance = this;
        }

        public override byte[] ReadFile(string fileName)
        {

            return base.ReadFile(fileName);
        }
    }

}
