// Stands in for the element14 product search API, which can't be reached here: answers a
// manufacturer part number search from a small catalogue, on 127.0.0.1:8014.
const http = require('http');
const catalogue = { LM358N: '9488290', LM358DR: '2317493', NE555P: '1467580' };
http.createServer((request, response) => {
  const term = new URL(request.url, 'http://127.0.0.1').searchParams.get('term') || '';
  const part = term.replace(/^manuPartNum:/, '').toUpperCase();
  const products = Object.keys(catalogue).filter(name => name.startsWith(part))
    .map(name => ({ sku: catalogue[name], translatedManufacturerPartNumber: name }));
  response.end(JSON.stringify({ manufacturerPartNumberSearchReturn: { products } }));
}).listen(8014, '127.0.0.1');
