#!/usr/bin/python3
"""Stand-in for the mail hosts that DranoTia sends through: an SMTP server on aiosmtpd.

STARTTLS with a self-signed certificate for localhost, made at start and trusted for Mono with
`cert-sync --user`; AUTH that accepts any login (a plain sign-in stand-in); each message stored
in a Maildir folder. Run it with Debian's python3 (python3-aiosmtpd):

    /usr/bin/python3 smtp_server.py MAILDIR [--port 587]
"""
import argparse
import os
import ssl
import subprocess
import threading
import time

from aiosmtpd.controller import Controller
from aiosmtpd.handlers import Mailbox
from aiosmtpd.smtp import AuthResult


def make_certificate(folder):
    """A self-signed certificate for localhost, trusted for Mono's TLS client. Its subject is new
    each time, so that Mono's chain building never takes an earlier one of the same name."""
    cert, key = os.path.join(folder, "cert.pem"), os.path.join(folder, "key.pem")
    subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "30",
                    "-keyout", key, "-out", cert, "-subj", "/CN=localhost/O=SMTP stand-in %d" % time.time_ns(),
                    "-addext", "subjectAltName=DNS:localhost"], check=True, capture_output=True)
    subprocess.run(["cert-sync", "--user", cert], check=True, capture_output=True)
    context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    # Mono's TLS client offers only what OpenSSL's default security level refuses.
    context.set_ciphers("DEFAULT:@SECLEVEL=0")
    context.load_cert_chain(cert, key)
    return context


def accept_any_login(server, session, envelope, mechanism, auth_data):
    return AuthResult(success=True)


def main():
    parser = argparse.ArgumentParser(description="SMTP stand-in: STARTTLS, any login, Maildir")
    parser.add_argument("maildir", help="the Maildir folder that receives each message")
    parser.add_argument("--port", type=int, default=587)
    options = parser.parse_args()
    handler = Mailbox(options.maildir)
    context = make_certificate(os.path.abspath(options.maildir))
    controller = Controller(handler, hostname="127.0.0.1", port=options.port,
                            tls_context=context, authenticator=accept_any_login,
                            auth_require_tls=True)
    controller.start()
    print("listening on 127.0.0.1:%d" % options.port, flush=True)
    threading.Event().wait()


if __name__ == "__main__":
    main()
