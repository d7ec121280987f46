// Stand-in for the AWS services that lambda/index.js calls, and the Lambda host: serves them on 127.0.0.1 from a state
// {pullRequests: {ID: {revisionId}}, commits: {ID: {committer: {email}}}, parameters: {NAME: VALUE}}, refusing what AWS
// would, recording builds, comments, approvals and emails. `node stubs/aws STATE.json HANDLER EVENT.json` runs a handler.
const fail = (code) => { throw Object.assign(new Error(code), { code }); };
const pullRequest = (s, r) => s.pullRequests[r.pullRequestId] || fail('PullRequestDoesNotExistException');
const operations = {
  StartBuild: (s, r) => ({ build: { id: `${r.projectName}:${s.builds.push(r)}` } }),
  GetPullRequest: (s, r) => ({ pullRequest: pullRequest(s, r) }),
  PostCommentForPullRequest: (s, r) => pullRequest(s, r) && s.comments.push(r) && {},
  UpdatePullRequestApprovalState: (s, r) => pullRequest(s, r).revisionId === r.revisionId ? s.approvals.push(r) && {} : fail('InvalidRevisionIdException'),
  GetCommit: (s, r) => ({ commit: s.commits[r.commitId] || fail('CommitIdDoesNotExistException') }),
  GetParameters: (s, r) => ({
    Parameters: r.Names.filter(n => n in s.parameters).map(n => ({ Name: n, Value: s.parameters[n] })),
    InvalidParameters: r.Names.filter(n => !(n in s.parameters)),
  }),
  SendEmail: (s, r) => `<SendEmailResponse><SendEmailResult><MessageId>${s.emails.push(r)}</MessageId></SendEmailResult></SendEmailResponse>`,
};

exports.serve = (state) => new Promise(resolve => {
  const server = require('http').createServer((req, res) => {
    let body = '';
    req.on('data', chunk => body += chunk).on('end', () => {
      const target = req.headers['x-amz-target'], r = target ? JSON.parse(body) : Object.fromEntries(new URLSearchParams(body));
      const s = server.state = { builds: [], comments: [], approvals: [], emails: [], ...server.state };
      try {
        const result = operations[target ? target.split('.')[1] : r.Action](s, r);
        res.end(typeof result === 'string' ? result : JSON.stringify(result));
      } catch (e) {
        res.writeHead(400).end(JSON.stringify({ __type: e.code, message: e.message }));
      }
    });
  });
  server.state = state;
  server.listen(0, '127.0.0.1', () => resolve(Object.assign(process.env, { AWS_ENDPOINT_URL: `http://127.0.0.1:${server.address().port}`,
    AWS_REGION: 'us-east-1', AWS_ACCESS_KEY_ID: 'x', AWS_SECRET_ACCESS_KEY: 'x' }) && server));
});

if (require.main === module) {
  const [state, handler, event] = process.argv.slice(2).map(a => a.endsWith('.json') ? require(require('path').resolve(a)) : a);
  exports.serve(state).then(server => require('../../lambda')[handler](event)
    .finally(() => console.log(JSON.stringify(server.close().state, null, 2))));
}
