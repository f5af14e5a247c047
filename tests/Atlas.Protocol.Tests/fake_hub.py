#!/usr/bin/env python3
# Plays `atlas-core hub` for the tests: JSON lines on stdin/stdout, as Atlas.Protocol's Core expects.
# argv: hub [protocol] [mode]; mode "die" exits before the welcome, mode "silent" sends no welcome
# and, once stdin closes, creates the file named next.
import json, sys

protocol = int(sys.argv[2]) if len(sys.argv) > 2 else 1
mode = sys.argv[3] if len(sys.argv) > 3 else ""
if mode == "die":
    sys.exit(3)
if mode == "silent":
    sys.stdin.read()
    open(sys.argv[4], "w").close()
    sys.exit(0)

def send(m):
    sys.stdout.write(json.dumps(m) + "\n")
    sys.stdout.flush()

print("fake hub started", file=sys.stderr, flush=True)
send({"type": "welcome", "protocol": protocol, "version": "0.0.0", "defaultCwd": "/tmp",
      "home": "/tmp/home", "profiles": ["default"], "open": []})
sessions, held = 0, []
for line in sys.stdin:
    m = json.loads(line)
    t = m["type"]
    if t == "open":
        sessions += 1
        send({"type": "opened", "requestId": m["requestId"], "info": {"session": "s%d" % sessions,
              "cwd": m.get("cwd") or "/tmp", "profile": "default", "file": "f%d.jsonl" % sessions, "warnings": []}})
    elif t == "local":
        # A request marked hold is answered only after the next one, so replies come back out of order.
        if m["request"].get("hold"):
            held.append(m)
            continue
        if m["request"].get("op") == "fail":
            send({"type": "error", "requestId": m["requestId"], "error": "no such op"})
        else:
            send({"type": "local_result", "requestId": m["requestId"], "result": m["request"]})
        for h in held:
            send({"type": "local_result", "requestId": h["requestId"], "result": h["request"]})
        held = []
    elif t == "rpc":
        c = m["command"]
        send({"type": "rpc", "session": m["session"], "message": {"type": "response", "id": c["id"],
              "ok": True, "result": {"command": c["type"], "session": m["session"]}}})
    elif t == "quit":
        sys.exit(4)
    elif t == "garbage":
        sys.stdout.write("not json\n")
        send({"type": "closed", "session": "after-garbage"})
# stdin closed: the app is shutting us down.
sys.exit(0)
