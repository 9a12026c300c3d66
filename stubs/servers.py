#!/usr/bin/env python3
"""Stand-in for the two outside servers of GamersWindowRelocator, reached as its HTTP proxy
(http_proxy=http://127.0.0.1:PORT):
- the update site (http://gwr.example): serves files such as /download/version.txt from SITE;
- the log web service (http://log.example/servicio.asmx, SOAP 1.1 document/literal): takes
  RegistraSuceso, RegistraSucesoAnonimo, RegistraError and RegistraErrorAnonimo, answers a call
  without the Credencial header with a SOAP fault, and appends each call it takes to LOG.
Usage: python3 servers.py PORT SITE LOG"""
import json
import os
import sys
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit

SOAP = "http://schemas.xmlsoap.org/soap/envelope/"
OPERATIONS = ("RegistraSuceso", "RegistraSucesoAnonimo", "RegistraError", "RegistraErrorAnonimo")


def local(tag):
    return tag.rsplit("}", 1)[-1]


def envelope(body):
    return ('<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap="%s"><soap:Body>%s'
            '</soap:Body></soap:Envelope>' % (SOAP, body))


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def answer(self, status, text, kind):
        data = text.encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        path = os.path.join(SITE, urlsplit(self.path).path.lstrip("/"))
        if not os.path.isfile(path):
            return self.answer(404, "Not found", "text/plain")
        with open(path, encoding="utf-8") as f:
            self.answer(200, f.read(), "text/plain")

    def do_POST(self):
        request = ET.fromstring(self.rfile.read(int(self.headers["Content-Length"])))
        credencial = request.find("{%s}Header/{*}Credencial" % SOAP)
        call = request.find("{%s}Body" % SOAP)[0]
        operation = local(call.tag)
        if credencial is None or operation not in OPERATIONS:
            fault = "Credencial header missing" if credencial is None else "Unknown operation " + operation
            return self.answer(500, envelope("<soap:Fault><faultcode>soap:Client</faultcode><faultstring>%s"
                                             "</faultstring></soap:Fault>" % fault), "text/xml; charset=utf-8")
        login = {local(e.tag): e.text for e in credencial}
        line = {"operation": operation, "IDWebSite": login.get("IDWebSite"), "userName": login.get("userName"),
                "arguments": {local(e.tag): e.text for e in call}}
        with open(LOG, "a", encoding="utf-8") as f:
            f.write(json.dumps(line) + "\n")
        self.answer(200, envelope('<%sResponse xmlns="%s"/>' % (operation, call.tag[1:].split("}")[0])),
                    "text/xml; charset=utf-8")


if __name__ == "__main__":
    PORT, SITE, LOG = int(sys.argv[1]), sys.argv[2], sys.argv[3]
    ThreadingHTTPServer(("127.0.0.1", PORT), Handler).serve_forever()
