# Stands in for the online sync service: sign-in, the current customer record, the synced
# tables, deletes and changed-table notices, as JSON over HTTP, kept in memory.
"""Usage: python3 server.py PORT [SEED]

Listens on 127.0.0.1:PORT. SEED (default: seed.json beside this file) holds the customer and
the first records of each table. Every request but POST /login needs the header
"Authorization: Bearer TOKEN" with the access_token that POST /login returned.

  POST   /login          {"email", "password"} -> {"access_token"}
  GET    /customer       -> {"customer": [record]}
  POST   /customer       {"customer": [{"record_data": {"settings": {...}}}]}: keeps the settings
  GET    /TABLE?since=T  -> {"TABLE": [records modified after T]} (deleted ones included)
  POST   /TABLE          {"TABLE": [records]}: stores them; a record without a known id (or
                         addRecordId) is new and gets an id (and slips a TID)
  DELETE /TABLE/ID       -> {"result": {"guid", "deleted"}}
  GET    /changes        -> {"tables": [codes published by other sign-ins since the last GET]}
  POST   /changes        {"tables": [codes]}: tells the other sign-ins

TABLE is users, clients, references, activities, info, abbreviations or slips; a record is
{"id", "db_id", "created_at", "modified_at", "is_deleted", "record_data": {...}}. Errors are
{"error", "description", "code"}.
"""
import datetime
import json
import os
import sys
import threading
import uuid
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlparse

TABLES = ("users", "clients", "references", "activities", "info", "abbreviations", "slips")

lock = threading.Lock()
tables = {name: {} for name in TABLES}
sessions = {}  # access token -> table codes published by other sign-ins, not yet reported
customer = {}
last_stamp = [""]
next_tid = [1]


def stamp():
    """A UTC time, later than every one given before, so "since" never misses a record."""
    now = datetime.datetime.now(datetime.timezone.utc)
    value = now.strftime("%Y-%m-%dT%H:%M:%S.%fZ")
    while value <= last_stamp[0]:
        now += datetime.timedelta(microseconds=1)
        value = now.strftime("%Y-%m-%dT%H:%M:%S.%fZ")
    last_stamp[0] = value
    return value


def store(table, record):
    """Adds or replaces a record, matched by id or, failing that, by its addRecordId."""
    data = record.get("record_data") or {}
    existing = tables[table].get(record.get("id") or "")
    if existing is None and data.get("addRecordId"):
        existing = next((r for r in tables[table].values()
                         if r["record_data"].get("addRecordId") == data["addRecordId"]), None)
    now = stamp()
    if existing is None:
        existing = {"id": str(uuid.uuid4()), "created_at": now, "is_deleted": False}
        tables[table][existing["id"]] = existing
        if table == "slips":
            data["TID"] = next_tid[0]
            next_tid[0] += 1
    elif table == "slips":
        data["TID"] = existing["record_data"].get("TID", 0)
    existing.update(db_id=customer["record_data"]["tsDatabaseId"], modified_at=now, record_data=data)
    existing["record_data"]["onlineId"] = existing["id"]
    return existing


def load(path):
    with open(path) as f:
        seed = json.load(f)
    customer.update(seed["customer"])
    customer.update(id=str(uuid.uuid4()), created_at=stamp(), modified_at=stamp(), is_deleted=False,
                    db_id=customer["record_data"]["tsDatabaseId"])
    customer["record_data"]["onlineId"] = customer["id"]
    for table in TABLES:
        for data in seed.get(table, []):
            store(table, {"record_data": data})


class Handler(BaseHTTPRequestHandler):
    def reply(self, code, body):
        data = json.dumps(body).encode()
        self.send_response(code)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def error(self, code, error, description):
        self.reply(code, {"error": error, "description": description, "code": code})

    def body(self):
        length = int(self.headers.get("Content-Length") or 0)
        return json.loads(self.rfile.read(length) or b"{}")

    def handle_request(self, method):
        url = urlparse(self.path)
        parts = [p for p in url.path.split("/") if p]
        with lock:
            if method == "POST" and parts == ["login"]:
                body = self.body()
                if body.get("email") != customer.get("email") or body.get("password") != customer.get("password"):
                    return self.error(401, "unauthorized", "Wrong email or password.")
                token = str(uuid.uuid4())
                sessions[token] = set()
                return self.reply(200, {"access_token": token})
            token = (self.headers.get("Authorization") or "").replace("Bearer ", "")
            if token not in sessions:
                return self.error(401, "unauthorized", "Sign in first.")
            public = {k: v for k, v in customer.items() if k != "password"}
            if parts == ["customer"]:
                if method == "POST":
                    for record in self.body().get("customer", []):
                        customer["record_data"]["settings"] = record["record_data"]["settings"]
                    customer["modified_at"] = stamp()
                return self.reply(200, {"customer": [public]})
            if parts == ["changes"]:
                if method == "POST":
                    codes = self.body().get("tables", [])
                    for other, pending in sessions.items():
                        if other != token:
                            pending.update(codes)
                    return self.reply(200, {"tables": codes})
                codes = sorted(sessions[token])
                sessions[token].clear()
                return self.reply(200, {"tables": codes})
            if not parts or parts[0] not in TABLES:
                return self.error(404, "not_found", "No such resource.")
            table = parts[0]
            if method == "GET":
                since = parse_qs(url.query).get("since", [""])[0]
                records = [r for r in tables[table].values() if r["modified_at"] > since]
                return self.reply(200, {table: sorted(records, key=lambda r: r["modified_at"])})
            if method == "POST":
                return self.reply(200, {table: [store(table, r) for r in self.body().get(table, [])]})
            record = tables[table].get(parts[1]) if len(parts) == 2 else None
            if record is None or record["is_deleted"]:
                return self.error(404, "not_found", "No such record.")
            record.update(is_deleted=True, modified_at=stamp())
            return self.reply(200, {"result": {"guid": record["id"], "deleted": True}})

    def do_GET(self):
        self.handle_request("GET")

    def do_POST(self):
        self.handle_request("POST")

    def do_DELETE(self):
        self.handle_request("DELETE")

    def log_message(self, format, *args):
        sys.stderr.write("%s %s\n" % (self.command, self.path))


if __name__ == "__main__":
    load(sys.argv[2] if len(sys.argv) > 2 else os.path.join(os.path.dirname(os.path.abspath(__file__)), "seed.json"))
    server = ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler)
    print("Listening on http://127.0.0.1:%d/" % server.server_port, flush=True)
    server.serve_forever()
