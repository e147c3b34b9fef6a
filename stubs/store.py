#!/usr/bin/env python3
"""Stand-in for the store's ProcessLoginOrder SOAP web service.

It answers BeginTransaction (SOAP 1.1, document/literal) for one store account: each scanned
code that is a valid UPC-A, EAN-13 or EAN-8 goes into a new order, counted once for each
scan; the others come back in InvalidUPCs. RedirectUrl points at the order's page here,
which a GET shows as plain HTML.

    python3 stubs/store.py 8088 demo secret
"""
import html
import http.server
import sys
import xml.etree.ElementTree as ET
from xml.sax.saxutils import escape

SOAP = "http://schemas.xmlsoap.org/soap/envelope/"
NS = "http://login.storefront.example/"


def is_valid_upc(code):
    """Digits, the length of a UPC-A, EAN-13 or EAN-8, and the right check digit."""
    if not code.isdigit() or len(code) not in (8, 12, 13):
        return False
    digits = [int(d) for d in code]
    total = sum(d * (3 if i % 2 == 0 else 1) for i, d in enumerate(reversed(digits[:-1])))
    return (10 - total % 10) % 10 == digits[-1]


class Store:
    def __init__(self, user, password):
        self.user = user
        self.password = password
        self.orders = []

    def begin_transaction(self, user, password, barcodes, host):
        """Returns ErrorMessage, InvalidUPCs and RedirectUrl for one request."""
        if user != self.user or password != self.password:
            return "Wrong store user or password.", "", ""
        if not barcodes:
            return "No barcodes were sent.", "", ""
        items = {}
        invalid = []
        for code, timestamp in barcodes:
            if is_valid_upc(code):
                items.setdefault(code, []).append(timestamp)
            elif code not in invalid:
                invalid.append(code)
        self.orders.append((user, items))
        return "", ",".join(invalid), "http://%s/order/%d" % (host, len(self.orders))

    def order_page(self, number):
        user, items = self.orders[number - 1]
        rows = "".join("<tr><td>%s</td><td>%d</td><td>%s</td></tr>\n"
                       % (html.escape(code), len(times), html.escape(", ".join(times)))
                       for code, times in items.items())
        return ("<html><head><title>Order %d</title></head><body>\n<h1>Order %d</h1>\n"
                "<p>User: %s</p>\n<table>\n<tr><th>Code</th><th>Quantity</th><th>Scanned</th></tr>\n"
                "%s</table>\n</body></html>\n" % (number, number, html.escape(user), rows))


class Handler(http.server.BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def send(self, status, content_type, body):
        data = body.encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        try:
            call = ET.fromstring(body).find("{%s}Body/{%s}BeginTransaction" % (SOAP, NS))
            user = call.findtext("{%s}userName" % NS) or ""
            password = call.findtext("{%s}password" % NS) or ""
            barcodes = [(entity.findtext("{%s}Barcode" % NS) or "", entity.findtext("{%s}Timestamp" % NS) or "")
                        for entity in call.iterfind("{%s}barcodes/{%s}BarcodeEntity" % (NS, NS))]
        except (ET.ParseError, AttributeError):
            self.send(400, "text/plain", "not a BeginTransaction request\n")
            return
        error, invalid, redirect = self.server.store.begin_transaction(user, password, barcodes, self.headers["Host"])
        print("BeginTransaction user=%s barcodes=%d error=%r invalid=%r redirect=%s"
              % (user, len(barcodes), error, invalid, redirect), flush=True)
        self.send(200, "text/xml; charset=utf-8",
                  '<?xml version="1.0" encoding="utf-8"?>'
                  '<soap:Envelope xmlns:soap="%s"><soap:Body><BeginTransactionResponse xmlns="%s">'
                  "<BeginTransactionResult><ErrorMessage>%s</ErrorMessage><InvalidUPCs>%s</InvalidUPCs>"
                  "<RedirectUrl>%s</RedirectUrl></BeginTransactionResult>"
                  "</BeginTransactionResponse></soap:Body></soap:Envelope>"
                  % (SOAP, NS, escape(error), escape(invalid), escape(redirect)))

    def do_GET(self):
        parts = self.path.split("/")
        store = self.server.store
        if len(parts) == 3 and parts[1] == "order" and parts[2].isdigit() and 0 < int(parts[2]) <= len(store.orders):
            self.send(200, "text/html; charset=utf-8", store.order_page(int(parts[2])))
        else:
            self.send(404, "text/plain", "no such order\n")


def main():
    if len(sys.argv) != 4:
        sys.exit("usage: store.py PORT USER PASSWORD")
    server = http.server.ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler)
    server.store = Store(sys.argv[2], sys.argv[3])
    print("store stand-in on http://127.0.0.1:%s/ProcessLoginOrder.asmx" % sys.argv[1], flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
