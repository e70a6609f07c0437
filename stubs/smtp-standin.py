# SMTP server stand-in for EmailSender, started by start.sh: Debian's aiosmtpd on HOST:PORT with STARTTLS
# required, as EmailSender sends with EnableSsl. It delivers nothing and prints every message it receives
# (aiosmtpd's Debugging handler). It asks for no login. It takes TLS 1.0, the only version that Mono's SmtpClient
# offers on Debian.
# Usage: smtp-standin.py HOST PORT CERTFILE KEYFILE
import ssl
import sys
import threading
from aiosmtpd.controller import Controller
from aiosmtpd.handlers import Debugging

host, port, certfile, keyfile = sys.argv[1], int(sys.argv[2]), sys.argv[3], sys.argv[4]
context = ssl.create_default_context(ssl.Purpose.CLIENT_AUTH)
context.load_cert_chain(certfile, keyfile)
context.set_ciphers("DEFAULT:@SECLEVEL=0")
Controller(Debugging(sys.stdout), hostname=host, port=port, tls_context=context, require_starttls=True,
           auth_exclude_mechanism=["LOGIN", "PLAIN"]).start()
threading.Event().wait()
