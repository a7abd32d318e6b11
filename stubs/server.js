// Stand-in for the game server, a host not rebuilt: user admin, password demo, empty salt.
const http = require('http'), crypto = require('crypto'), players = process.argv.slice(2);
http.createServer((req, res) => {
  const query = new URL(req.url, 'http://localhost').searchParams, method = query.get('method');
  const [name, message] = JSON.parse(query.get('args')), line = `[${name}] ${message}`;
  const key = crypto.createHash('sha256').update('admin' + method + 'demo' + '').digest('hex');
  res.end(JSON.stringify(query.get('key') == key ? { result: 'success', success: players.map(player => ({ [player]: line })) } : { result: 'error' }));
}).listen(20059, 'localhost');
