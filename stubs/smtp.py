#!/usr/bin/python3
# Stand-in for the mail server that TNBHelp sends the contact form to: listens on localhost:2525,
# offers STARTTLS (TLS 1.0 allowed, as Mono's SmtpClient needs) with a self-signed certificate for
# localhost that Mono is made to trust, accepts any login, and appends each message it receives
# (headers and decoded body) to newsbook-mail.txt in the temp folder.
import email, os, ssl, subprocess, tempfile, threading
from aiosmtpd.controller import Controller
from aiosmtpd.smtp import AuthResult

tmp = tempfile.gettempdir()
cert, key = os.path.join(tmp, "newsbook-smtp.pem"), os.path.join(tmp, "newsbook-smtp.key")
if not os.path.exists(cert):
    subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "365",
                    "-keyout", key, "-out", cert, "-subj", "/CN=localhost",
                    "-addext", "subjectAltName=DNS:localhost,IP:127.0.0.1"], check=True, capture_output=True)
subprocess.run(["cert-sync", cert], check=True, capture_output=True)
context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
context.minimum_version = ssl.TLSVersion.TLSv1
context.set_ciphers("DEFAULT:@SECLEVEL=0")
context.load_cert_chain(cert, key)


class Mailbox:
    async def handle_DATA(self, server, session, envelope):
        message = email.message_from_bytes(envelope.content)
        with open(os.path.join(tmp, "newsbook-mail.txt"), "a", encoding="utf-8") as f:
            f.writelines("%s: %s\n" % header for header in message.items())
            f.write("\n" + message.get_payload(decode=True).decode("utf-8") + "\n\n")
        return "250 OK"


Controller(Mailbox(), hostname="localhost", port=2525, tls_context=context,
           authenticator=lambda *login: AuthResult(success=True)).start()
threading.Event().wait()
