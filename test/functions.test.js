const { test, before, after } = require('node:test');
const assert = require('node:assert');

let server, fn;
before(async () => { server = await require('../stubs/aws').serve(); fn = require('../lambda'); });
after(() => server.close());

const reset = () => server.state = {
  pullRequests: { 7: { revisionId: 'r1' } },
  commits: { c2: { committer: { email: 'dev@x' } } },
  parameters: { '/from': 'ci@x', '/team': 'team@x' },
};
const pr = { pullRequestId: '7', repositoryName: 'repo', sourceCommit: 'c2', destinationCommit: 'c1' };
const variables = (p) => Object.entries(p).map(([name, value]) => ({ name, value, type: 'PLAINTEXT' }));
const build = (status, p = pr) => ({ detail: { 'build-status': status, 'additional-information': {
  environment: { 'environment-variables': variables(p) }, logs: { 'deep-link': 'https://logs' } } } });

test('startBuild builds the source commit and hands the pull request to the build', async () => {
  reset();
  process.env.PROJECT_NAME = 'project';
  await fn.startBuild({ detail: { pullRequestId: '7', repositoryNames: ['repo'], sourceCommit: 'c2', destinationCommit: 'c1' } });
  const [b] = server.state.builds;
  assert.deepEqual([b.projectName, b.sourceVersion, b.environmentVariablesOverride], ['project', 'c2', variables(pr)]);
});

test('comment posts the status and logs, not for a build without a pull request', async () => {
  reset();
  await fn.comment(build('IN_PROGRESS'));
  await fn.comment(build('FAILED', {}));
  assert.deepEqual(server.state.comments.map(c => [c.pullRequestId, c.repositoryName, c.beforeCommitId, c.afterCommitId, c.content]),
    [['7', 'repo', 'c1', 'c2', 'Build IN_PROGRESS: https://logs']]);
});

test('approve approves a succeeded build and revokes a failed one', async () => {
  reset();
  await fn.approve(build('SUCCEEDED'));
  await fn.approve(build('FAILED'));
  assert.deepEqual(server.state.approvals.map(a => [a.revisionId, a.approvalState]), [['r1', 'APPROVE'], ['r1', 'REVOKE']]);
});

test('email goes to the committer, copied when set, and fails on an unknown parameter or commit', async () => {
  reset();
  Object.assign(process.env, { SOURCE_EMAIL_PARAM: '/from', NOTIFICATION_EMAIL_PARAM: '/team' });
  await fn.email(build('FAILED'));
  delete process.env.NOTIFICATION_EMAIL_PARAM;
  await fn.email(build('FAILED'));
  assert.deepEqual(server.state.emails.map(e => [e.Source, e['Destination.ToAddresses.member.1'], e['Destination.CcAddresses.member.1']]),
    [['ci@x', 'dev@x', 'team@x'], ['ci@x', 'dev@x', undefined]]);
  await assert.rejects(fn.email(build('FAILED', { ...pr, sourceCommit: 'c9' })), { code: 'CommitIdDoesNotExistException' });
  process.env.SOURCE_EMAIL_PARAM = '/none';
  await assert.rejects(fn.email(build('FAILED')), /Unknown parameters: \/none/);
});
