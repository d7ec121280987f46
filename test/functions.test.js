const { test, before, beforeEach, after } = require('node:test');
const assert = require('node:assert');

let server, fn;
before(async () => { server = await require('../stubs/aws').serve(); fn = require('../lambda'); });
after(() => server.close());

beforeEach(() => server.state = {
  pullRequests: { 7: { revisionId: 'r1' } }, commits: { c2: { committer: { email: 'dev@x' } } }, parameters: { '/from': 'ci@x', '/team': 'team@x' } });
const pr = { pullRequestId: '7', repositoryName: 'repo', sourceCommit: 'c2', destinationCommit: 'c1' };
const variables = (p) => Object.entries(p).map(([name, value]) => ({ name, value, type: 'PLAINTEXT' }));
const build = (status, p = pr) => ({ detail: { 'build-status': status, 'additional-information': {
  environment: { 'environment-variables': variables(p) }, logs: { 'deep-link': 'https://logs' } } } });

test('startBuild builds the source commit with the pull request', async () => {
  process.env.PROJECT_NAME = 'project';
  await fn.startBuild({ detail: { pullRequestId: '7', repositoryNames: ['repo'], sourceCommit: 'c2', destinationCommit: 'c1' } });
  const [b] = server.state.builds;
  assert.deepEqual([b.projectName, b.sourceVersion, b.environmentVariablesOverride], ['project', 'c2', variables(pr)]);
});

test('comment posts the status, not for a build without pull request', async () => {
  await fn.comment(build('IN_PROGRESS'));
  await fn.comment(build('FAILED', {}));
  assert.deepEqual(server.state.comments.map(c => [c.pullRequestId, c.repositoryName, c.beforeCommitId, c.afterCommitId, c.content]),
    [['7', 'repo', 'c1', 'c2', 'Build IN_PROGRESS: https://logs']]);
});

test('approve approves or revokes by the build status', async () => {
  await fn.approve(build('SUCCEEDED'));
  await fn.approve(build('FAILED'));
  assert.deepEqual(server.state.approvals.map(a => a.revisionId + a.approvalState), ['r1APPROVE', 'r1REVOKE']);
});

test('email mails the committer, copied when set; fails on unknown names', async () => {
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
