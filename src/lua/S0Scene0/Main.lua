-- The plainest room and match script: every entry point the server calls, doing nothing.

function Room_Init()
end

function Room_Update()
end

function Room_Check()
	return 0
end

function Room_Release()
end

function Room_ProcessEvent(id, data)
end

function Room_ProcessPacket(pkt)
end

function Scene_Init()
end

function Scene_Update()
end

function Scene_Release()
end

function Scene_ProcessEvent(id, data)
end

function Scene_ProcessPacket(pkt)
end
