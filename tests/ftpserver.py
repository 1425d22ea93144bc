# FTP server on 127.0.0.1:21 standing in for the program's update and backup server (updates.example):
# the two accounts of src/GlobalResources.resx (ftpid/ftppass: update area, read only;
# backupftp/backupftppass: store backups and uploaded games, read and write), both on ROOT.
# Usage: python3 ftpserver.py ROOT RESX [NAME=PASSWORD ...]   (a NAME=PASSWORD replaces that resource)
import sys
import xml.etree.ElementTree as ET
from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer

root, resx = sys.argv[1], sys.argv[2]
res = {d.get("name"): d.findtext("value") for d in ET.parse(resx).getroot().iter("data")}
res.update(a.split("=", 1) for a in sys.argv[3:])
auth = DummyAuthorizer()
auth.add_user(res["ftpid"], res["ftppass"], root, perm="elr")
auth.add_user(res["backupftp"], res["backupftppass"], root, perm="elradfmwMT")
class Handler(FTPHandler):
    # Like the update server, SIZE is answered in ASCII mode too (the program asks it before TYPE I).
    def ftp_SIZE(self, path):
        kept, self._current_type = self._current_type, "i"
        try:
            return FTPHandler.ftp_SIZE(self, path)
        finally:
            self._current_type = kept


handler = Handler
handler.authorizer = auth
handler.passive_ports = range(30000, 30100)
FTPServer(("127.0.0.1", 21), handler).serve_forever()
