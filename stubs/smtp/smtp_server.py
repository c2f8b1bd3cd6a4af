# Stand-in for the SMTP server that receives the new-user e-mail notice (Program.sendEmailProcess).
# It listens on localhost:587, asks for STARTTLS (TLS 1.0 is allowed, the newest that Mono's
# SmtpClient speaks), accepts AUTH only for the sender in src/Properties/Resources.resx with the
# password in src/App.config, and keeps every message in a Maildir. Run it with Debian's
# /usr/bin/python3 (python3-aiosmtpd).
# Usage: smtp_server.py CERT KEY MAILDIR
import os
import signal
import ssl
import sys
import xml.etree.ElementTree as ET

from aiosmtpd.controller import Controller
from aiosmtpd.handlers import Mailbox
from aiosmtpd.smtp import AuthResult, LoginPassword

cert, key, maildir = sys.argv[1:4]
src = os.path.join(os.path.dirname(os.path.abspath(__file__)), "..", "..", "src")
strings = {d.get("name"): d.findtext("value") for d in ET.parse(os.path.join(src, "Properties", "Resources.resx")).iter("data")}
settings = {a.get("key"): a.get("value") for a in ET.parse(os.path.join(src, "App.config")).iter("add")}
sender = strings["EmailSenderFrom"].encode()
password = settings["EmailSenderFrowPwd"].encode()


def authenticator(server, session, envelope, mechanism, auth_data):
    ok = isinstance(auth_data, LoginPassword) and auth_data.login == sender and auth_data.password == password
    return AuthResult(success=ok, handled=False)


context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
context.minimum_version = ssl.TLSVersion.TLSv1
context.set_ciphers("DEFAULT:@SECLEVEL=0")
context.load_cert_chain(cert, key)

controller = Controller(Mailbox(maildir), hostname="localhost", port=587, tls_context=context,
                        require_starttls=True, auth_required=True, auth_require_tls=True,
                        authenticator=authenticator)
controller.start()
signal.sigwait([signal.SIGTERM, signal.SIGINT])
controller.stop()
