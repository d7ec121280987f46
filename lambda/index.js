// The functions of PullRequestBuilder, on Node.js 16 with the aws-sdk v2 that its Lambda runtime provides.
const AWS = require('aws-sdk');
const options = { endpoint: process.env.AWS_ENDPOINT_URL };
const codebuild = new AWS.CodeBuild(options), codecommit = new AWS.CodeCommit(options), ssm = new AWS.SSM(options), ses = new AWS.SES(options);

// Builds a pull request's source commit, with the pull request in the build's environment.
exports.startBuild = ({ detail: d }) => codebuild.startBuild({
  projectName: process.env.PROJECT_NAME,
  sourceVersion: d.sourceCommit,
  environmentVariablesOverride: Object.entries({ pullRequestId: d.pullRequestId, repositoryName: d.repositoryNames[0],
    sourceCommit: d.sourceCommit, destinationCommit: d.destinationCommit }).map(([name, value]) => ({ name, value, type: 'PLAINTEXT' })),
}).promise();

// Runs job on a build state change with the build's pull request, if it has one.
const onBuild = (job) => async ({ detail: d }) => {
  const info = d['additional-information'], pr = {};
  for (const v of info.environment['environment-variables']) pr[v.name] = v.value;
  if (pr.pullRequestId) await job(pr, d['build-status'], info.logs);
};

exports.comment = onBuild((pr, status, logs) => codecommit.postCommentForPullRequest({
  pullRequestId: pr.pullRequestId, repositoryName: pr.repositoryName, beforeCommitId: pr.destinationCommit, afterCommitId: pr.sourceCommit,
  content: `Build ${status}` + (logs?.['deep-link'] ? `: ${logs['deep-link']}` : ''),
}).promise());

exports.approve = onBuild(async ({ pullRequestId }, status) => {
  const { pullRequest } = await codecommit.getPullRequest({ pullRequestId }).promise();
  await codecommit.updatePullRequestApprovalState({
    pullRequestId, revisionId: pullRequest.revisionId, approvalState: status === 'SUCCEEDED' ? 'APPROVE' : 'REVOKE',
  }).promise();
});

exports.email = onBuild(async (pr) => {
  const names = [process.env.SOURCE_EMAIL_PARAM, process.env.NOTIFICATION_EMAIL_PARAM].filter(Boolean);
  const { Parameters, InvalidParameters } = await ssm.getParameters({ Names: names }).promise();
  if (InvalidParameters.length) throw new Error(`Unknown parameters: ${InvalidParameters}`);
  const [source, ...copies] = names.map(name => Parameters.find(p => p.Name === name).Value);
  const { commit } = await codecommit.getCommit({ repositoryName: pr.repositoryName, commitId: pr.sourceCommit }).promise();
  await ses.sendEmail({
    Source: source,
    Destination: { ToAddresses: [commit.committer.email], CcAddresses: copies },
    Message: { Subject: { Data: `Build failed: pull request ${pr.pullRequestId}` }, Body: { Text: { Data: `Commit ${pr.sourceCommit}` } } },
  }).promise();
});
