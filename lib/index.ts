import * as codebuild from '@aws-cdk/aws-codebuild';
import * as codecommit from '@aws-cdk/aws-codecommit';
import * as targets from '@aws-cdk/aws-events-targets';
import * as iam from '@aws-cdk/aws-iam';
import * as lambda from '@aws-cdk/aws-lambda';
import * as cdk from '@aws-cdk/core';

export interface BuildFailureEmailProps {
  readonly sourceEmailParam: string;
  readonly notificationEmailParam?: string;
}

export interface CommonFunctionProps {
  readonly code: lambda.Code;
  readonly role: iam.Role;
  readonly runtime: lambda.Runtime;
}

export interface PullRequestBuilderProps {
  readonly enforceApproval: boolean;
  readonly project: codebuild.Project;
  readonly repo: codecommit.Repository;
  readonly buildFailureEmailSettings?: BuildFailureEmailProps;
  readonly lambdaRole?: iam.Role;
}

export class PullRequestBuilder extends cdk.Construct {
  constructor(scope: cdk.Construct, id: string, props: PullRequestBuilderProps) {
    super(scope, id);
    const { repo, project } = props;
    const role = props.lambdaRole ?? new iam.Role(this, 'Role', {
      assumedBy: new iam.ServicePrincipal('lambda.amazonaws.com'),
      managedPolicies: [iam.ManagedPolicy.fromAwsManagedPolicyName('service-role/AWSLambdaBasicExecutionRole')],
    });
    const common: CommonFunctionProps = { code: lambda.Code.fromAsset(`${__dirname}/../lambda`), role, runtime: lambda.Runtime.NODEJS_16_X };
    // One function a job, named by its handler in lambda/index.js.
    const fn = (handler: string, environment?: { [name: string]: string }) =>
      new targets.LambdaFunction(new lambda.Function(this, handler, { ...common, handler: `index.${handler}`, environment }));
    const allow = (action: string, resources: string[]) => role.addToPolicy(new iam.PolicyStatement({ actions: [action], resources }));

    allow('codebuild:StartBuild', [project.projectArn]);
    repo.onPullRequestStateChange(`${id}StartBuild`, {
      eventPattern: { detail: { event: ['pullRequestCreated', 'pullRequestSourceBranchUpdated'] } },
      target: fn('startBuild', { PROJECT_NAME: project.projectName }),
    });
    repo.grant(role, 'codecommit:PostCommentForPullRequest');
    project.onStateChange(`${id}Comment`, { target: fn('comment') });

    if (props.enforceApproval) {
      repo.grant(role, 'codecommit:GetPullRequest', 'codecommit:UpdatePullRequestApprovalState');
      project.onStateChange(`${id}Approve`, { eventPattern: { detail: { 'build-status': ['SUCCEEDED', 'FAILED'] } }, target: fn('approve') });
    }

    const email = props.buildFailureEmailSettings;
    if (email) {
      const params: { [name: string]: string } = { SOURCE_EMAIL_PARAM: email.sourceEmailParam };
      if (email.notificationEmailParam) params.NOTIFICATION_EMAIL_PARAM = email.notificationEmailParam;
      repo.grant(role, 'codecommit:GetCommit');
      allow('ssm:GetParameters', Object.values(params).map(name =>
        cdk.Stack.of(this).formatArn({ service: 'ssm', resource: 'parameter', resourceName: name.replace(/^\//, '') })));
      allow('ses:SendEmail', ['*']);
      project.onBuildFailed(`${id}Email`, { target: fn('email', params) });
    }
  }
}
