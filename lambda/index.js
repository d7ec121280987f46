// The functions of PullRequestBuilder, on Node.js 16 with the aws-sdk v2 that its Lambda runtime provides.
const AWS = require('aws-sdk');
const options = { endpoint: process.env.AWS_ENDPOINT_URL };
const codebuild = new AWS.CodeBuild(options), codecommit = new AWS.CodeCommit(options), ssm = new AWS.SSM(options), ses = new AWS.SES(options);

// On a pull request event: build its source commit, handing the pull request to the build.
exports.startBuild = async ({ detail: d }) => {
  const pr = { pullRequestId: d.pullRequestId, repositoryName: d.repositoryNames[0], sourceCommit: d.sourceCommit, destinationCommit: d.destinationCommit };
  await codebuild.startBuild({
    projectName: process.env.PROJECT_NAME,
    sourceVersion: d.sourceCommit,
    environmentVariablesOverride: Object.entries(pr).map(([name, value]) => ({ name, value, type: 'PLAINTEXT' })),
  }).promise();
};

// On a build state change event: run job with the pull request that startBuild handed to the build, if any.
const onBuild = (job) => async ({ detail: d }) => {
  const info = d['additional-information'];
  const pr = Object.fromEntries(info.environment['environment-variables'].map(v => [v.name, v.value]));
  if (pr.pullRequestId) await job(pr, d['build-status'], info);
};

exports.comment = onBuild((pr, status, info) => codecommit.postCommentForPullRequest({
  pullRequestId: pr.pullRequestId, repositoryName: pr.repositoryName, beforeCommitId: pr.destinationCommit, afterCommitId: pr.sourceCommit,
  content: `Build ${status}` + (info.logs && info.logs['deep-link'] ? `: ${info.logs['deep-link']}` : ''),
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
  if (InvalidParameters.length) throw new Error(`Unknown parameters: ${InvalidParameters.join(', ')}`);
  const [source, copy] = names.map(name => Parameters.find(p => p.Name === name).Value);
  const { commit } = await codecommit.getCommit({ repositoryName: pr.repositoryName, commitId: pr.sourceCommit }).promise();
  await ses.sendEmail({
    Source: source,
    Destination: { ToAddresses: [commit.committer.email], CcAddresses: copy ? [copy] : [] },
    Message: {
      Subject: { Data: `Build failed for pull request ${pr.pullRequestId} in ${pr.repositoryName}` },
      Body: { Text: { Data: `The build of commit ${pr.sourceCommit} failed.` } },
    },
  }).promise();
});
