#!/usr/bin/env python3
"""Stand-in for the six auction portals that obslugaAukcji.start reads.

Serves one search page a portal on 127.0.0.1, at /allegro.pl, /ebay.com, /ebay.pl, /otomoto.pl,
/olx.pl and /mobile.de, each taking ?q=PHRASE&p=PAGE. A page lists the entries of listings.txt
(beside this file) for that portal whose title holds the phrase, PER_PAGE a page, in the markup
that the portal's parser in obslugaAukcji.start reads. A task points at it with an address such as
http://127.0.0.1:8080/allegro.pl?q={search-phrase}&p={page}

Usage: python3 server.py PORT
"""
import math
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlparse

PER_PAGE = 2
FIELDS = ['portal', 'id', 'title', 'price', 'delivery', 'buy_now', 'seller', 'expiry', 'popularity', 'category']
LISTINGS = os.path.join(os.path.dirname(os.path.abspath(__file__)), 'listings.txt')


def comma(price):
    return price.replace('.', ',')


def grouped(price, sep):
    """The whole part of the price with sep between thousands: 12500.5 gives 12 500."""
    return '{:,}'.format(int(float(price))).replace(',', sep)


def allegro(l):
    label = 'Kup Teraz' if l['buy_now'] else 'Licytacja'
    return ('<article id="offer-{id}" data-id="{id}">\n<h2><a href="/oferta-{id}.html"><span>{title}</span></a></h2>\n'
            '<img src="http://img.allegro.pl/{id}.jpg">\n'
            '<div class="price"><span>{label}</span> {price} <span>zł</span> {delivery} <span>z dostawą</span></div>\n'
            '<div class="expiry"><span>{expiry}</span></div>\n<div class="popularity"><span>{popularity}</span></div>\n'
            '<script>{{"s":"{seller}"}}</script>\n</article>\n').format(
        **dict(l, label=label, price=comma(l['price']), delivery=comma(l['delivery'])))


def ebay(l, price):
    second = '<li class="lvprice prc"><span>%s</span></li>' % price(l['buy_now']) if l['buy_now'] else ''
    return ('<li id="item{id}" class="sresult" listingId="{id}">\n<div class="lvpic"><img src="http://thumbs.ebaystatic.com/{id}.jpg"></div>\n'
            '<h3 class="lvtitle"><a href="http://www.{portal}/itm/{id}" class="vip">{title}</a></h3>\n'
            '<ul class="lvprices"><li class="lvprice prc"><span>{first}</span></li>{second}</ul></li>\n').format(
        first=price(l['price']), second=second, **l)


def otomoto(l):
    return ('<article id="{id}" class="offer-item">\n<img src="http://img.otomoto.pl/{id}.jpg">\n'
            '<h3><a href="/oferta/{id}.html"> {title}</a></h3>\n<span class="om-price-amount">{amount}</span>\n</article>\n').format(
        amount=grouped(l['price'], ' '), **l)


def olx(l):
    return ('<tr><td class="offer">\n<img src="http://img.olx.pl/{id}.jpg">\n'
            '<a href="http://olx.pl/oferta/ogloszenie-CID1-ID{id}.html"><span>{title}</span></a>\n'
            '<small class="breadcrumb"><span>{category}</span></small>\n<p class="price"><strong>{price} zł</strong></p>\n</td></tr>\n').format(**l)


def mobile(l):
    amount = grouped(l['price'], '.')
    return ('<article id="m{id}">\n<img src="http://i.ebayimg.com/{id}.jpg">\n'
            '<a id="link{id}" href="/fahrzeuge/details/{id}.html"><span class="visible-tablet">{title}</span></a>\n'
            '<div class="dealer-information"><b>{seller}</b></div>\n'
            '<span class="price seller-currency pull-right">{amount} €</span>\n'
            '<span class="price gross-price buyer-currency pull-right">{amount}&nbsp;€ (Brutto)</span>\n</article>\n').format(
        amount=amount, **l)


PORTALS = {
    'allegro.pl': allegro,
    'ebay.com': lambda l: ebay(l, lambda p: '$' + p),
    'ebay.pl': lambda l: ebay(l, lambda p: comma(p) + ' <b>zł</b>'),
    'otomoto.pl': otomoto,
    'olx.pl': olx,
    'mobile.de': mobile,
}


def listings(portal, phrase):
    found = []
    with open(LISTINGS, encoding='utf-8') as f:
        for line in f:
            if line.startswith('#') or not line.strip():
                continue
            l = dict(zip(FIELDS, line.rstrip('\n').split('\t')))
            if l['portal'] == portal and phrase.lower() in l['title'].lower():
                found.append(l)
    return found


def page(portal, phrase, number):
    found = listings(portal, phrase)
    shown = found[(number - 1) * PER_PAGE:number * PER_PAGE]
    body = ''.join(PORTALS[portal](l) for l in shown)
    if portal == 'allegro.pl':
        body += '<ul class="pagination"><li class="suffix"><span>z</span></li><li><span>%d</span></li></ul>\n' % math.ceil(len(found) / PER_PAGE)
    if portal == 'olx.pl':
        body = '<table>\n' + body + '</table>\n'
    return '<html><head><meta charset="utf-8"><title>%s</title></head><body>\n%s</body></html>\n' % (portal, body)


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlparse(self.path)
        portal = url.path.strip('/')
        if portal not in PORTALS:
            self.send_error(404)
            return
        query = parse_qs(url.query)
        try:
            number = max(1, int(query.get('p', ['1'])[0]))
        except ValueError:
            number = 1
        data = page(portal, query.get('q', [''])[0], number).encode('utf-8')
        self.send_response(200)
        self.send_header('Content-Type', 'text/html; charset=utf-8')
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == '__main__':
    if len(sys.argv) != 2:
        sys.exit('usage: server.py PORT')
    ThreadingHTTPServer(('127.0.0.1', int(sys.argv[1])), Handler).serve_forever()
