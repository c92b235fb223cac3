// Stand-in for the vendor's cloud server: npm's parse-server on PostgreSQL, bound to 127.0.0.1,
// with the application id and keys that CGTParseDB2 holds and the cloud functions in cloud/.
// On first start it seeds the rows a run needs (see seed.json).
const { ParseServer } = require('parse-server');
const fs = require('fs');
const path = require('path');

const port = Number(process.env.PARSE_PORT || 1337);
const serverURL = `http://127.0.0.1:${port}/parse`;
const masterKey = 'V2AConverterStandInMasterKey';

async function rest(method, route, body) {
  const response = await fetch(serverURL + route, {
    method,
    headers: { 'X-Parse-Application-Id': 'V2AConverter', 'X-Parse-Master-Key': masterKey, 'Content-Type': 'application/json' },
    body: body && JSON.stringify(body),
  });
  const reply = await response.json();
  if (!response.ok) throw new Error(`${method} ${route}: ${reply.error}`);
  return reply;
}

// Rows in seed.json name their class; "$ref": "name" points at a row seeded before under that name.
async function seed() {
  if ((await rest('GET', '/classes/Version?limit=1')).results.length > 0) return;
  const ids = {};
  for (const row of JSON.parse(fs.readFileSync(path.join(__dirname, 'seed.json'), 'utf8'))) {
    const { class: className, name, ...fields } = row;
    for (const [key, value] of Object.entries(fields)) {
      if (value && value.$ref) fields[key] = { __type: 'Pointer', className: ids[value.$ref].className, objectId: ids[value.$ref].objectId };
    }
    const created = await rest('POST', className === '_User' ? '/users' : `/classes/${className}`, fields);
    if (name) ids[name] = { className, objectId: created.objectId };
  }
}

ParseServer.startApp({
  appId: 'V2AConverter',
  masterKey,
  masterKeyIps: ['127.0.0.1', '::1'],
  dotNetKey: 'V2AConverterDotNetKey',
  databaseURI: process.env.PARSE_DATABASE_URI || 'postgres://v2a:v2a@127.0.0.1:5432/v2aconverter',
  cloud: path.join(__dirname, 'cloud', 'main.js'),
  serverURL,
  publicServerURL: serverURL,
  host: '127.0.0.1',
  port,
  mountPath: '/parse',
  logLevel: 'error',
  // Cloud code queries over HTTP: this parse-server's in-process route matching fails here.
  directAccess: false,
}).then(seed).then(() => console.log(`parse-server stand-in ready at ${serverURL}`), (error) => {
  console.error(error);
  process.exit(1);
});
