// The Lambda functions of PullRequestBuilder: Node.js 16, with the aws-sdk v2 that its runtime provides.
const AWS = require('aws-sdk');
const options = { endpoint: process.env.AWS_ENDPOINT_URL };
const codebuild = new AWS.CodeBuild(options), codecommit = new AWS.CodeCommit(options);
const ssm = new AWS.SSM(options), ses = new AWS.SES(options);

// A pull request state change event: build the source commit, handing the pull request on to the build.
exports.startBuild = async (event) => {
  const d = event.detail;
  const pullRequest = { pullRequestId: d.pullRequestId, repositoryName: d.repositoryNames[0], sourceCommit: d.sourceCommit, destinationCommit: d.destinationCommit };
  await codebuild.startBuild({
    projectName: process.env.PROJECT_NAME,
    sourceVersion: d.sourceCommit,
    environmentVariablesOverride: Object.entries(pullRequest).map(([name, value]) => ({ name, value, type: 'PLAINTEXT' })),
  }).promise();
};

// The pull request that startBuild handed to the build, read back from a build state change event.
const pullRequestOf = (event) => Object.fromEntries(
  event.detail['additional-information'].environment['environment-variables'].map(v => [v.name, v.value]));

exports.comment = async (event) => {
  const pr = pullRequestOf(event), logs = event.detail['additional-information'].logs;
  if (!pr.pullRequestId) return;
  await codecommit.postCommentForPullRequest({
    pullRequestId: pr.pullRequestId, repositoryName: pr.repositoryName,
    beforeCommitId: pr.destinationCommit, afterCommitId: pr.sourceCommit,
    content: `Build ${event.detail['build-status']}` + (logs && logs['deep-link'] ? `: ${logs['deep-link']}` : ''),
  }).promise();
};

exports.approve = async (event) => {
  const { pullRequestId } = pullRequestOf(event);
  if (!pullRequestId) return;
  const { pullRequest } = await codecommit.getPullRequest({ pullRequestId }).promise();
  await codecommit.updatePullRequestApprovalState({
    pullRequestId, revisionId: pullRequest.revisionId,
    approvalState: event.detail['build-status'] === 'SUCCEEDED' ? 'APPROVE' : 'REVOKE',
  }).promise();
};

exports.email = async (event) => {
  const pr = pullRequestOf(event);
  if (!pr.pullRequestId) return;
  const names = [process.env.SOURCE_EMAIL_PARAM, process.env.NOTIFICATION_EMAIL_PARAM].filter(Boolean);
  const { Parameters, InvalidParameters } = await ssm.getParameters({ Names: names }).promise();
  if (InvalidParameters.length) throw new Error(`Unknown parameters: ${InvalidParameters.join(', ')}`);
  const [source, copy] = names.map(name => Parameters.find(p => p.Name === name).Value);
  const { commit } = await codecommit.getCommit({ repositoryName: pr.repositoryName, commitId: pr.sourceCommit }).promise();
  await ses.sendEmail({
    Source: source,
    Destination: { ToAddresses: [commit.committer.email], CcAddresses: copy ? [copy] : [] },
    Message: {
      Subject: { Data: `Build failed for pull request ${pr.pullRequestId} in ${pr.repositoryName}` },
      Body: { Text: { Data: `The build of commit ${pr.sourceCommit} failed: ${event.detail['build-id']}` } },
    },
  }).promise();
};
