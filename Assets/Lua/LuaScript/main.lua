-- The game's entry script. ProcedureStartGame runs it with LuaManager.DoFile("main"); C# then calls
-- the functions of the global table main through Util.CallMethod("main", name, ...). Each one logs
-- and records what happened in the table.
main = {}

-- After DoFile, once Lua has started (IsWindows is set by then).
function main.onInit()
    print("main.onInit", IsWindows)
    main.inited = true
end

-- When the player is logged in and loading has closed.
function main.openMainHud()
    print("main.openMainHud")
    main.hudOpened = true
end

-- GameComponent.OnApplicationPause(pauseStatus).
function main.onApplicationPause(pauseStatus)
    print("main.onApplicationPause", pauseStatus)
    main.paused = pauseStatus
end

-- GameComponent.OnApplicationQuit, and a pause (handled as a quit).
function main.onApplicationQuit()
    print("main.onApplicationQuit")
    main.quitting = true
end

-- GameComponent.OnDestroy.
function main.onDispose()
    print("main.onDispose")
    main.disposed = true
end
