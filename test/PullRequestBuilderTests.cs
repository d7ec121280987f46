using System;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.RegularExpressions;
using Amazon.CDK;
using Amazon.CDK.AWS.CodeBuild;
using Amazon.CDK.AWS.CodeCommit;
using Amazon.CDK.AWS.IAM;
using CdkPullRequestBuilder;
using Xunit;

public class PullRequestBuilderTests
{
    // Synthesizes a stack with a repository, a project built from it and a builder; returns its template as compact JSON.
    static string Synth(Action<Stack, PullRequestBuilderProps> configure)
    {
        var app = new App();
        var stack = new Stack(app, "Test");
        var repo = new Repository(stack, "Repo", new RepositoryProps { RepositoryName = "repo" });
        var project = new Project(stack, "Project", new ProjectProps { Source = Source.CodeCommit(new CodeCommitSourceProps { Repository = repo }) });
        var props = new PullRequestBuilderProps { Repo = repo, Project = project };
        configure(stack, props);
        new PullRequestBuilder(stack, "Builder", props);
        return JsonSerializer.Serialize(JsonDocument.Parse(File.ReadAllText(Path.Combine(app.Synth().Directory, "Test.template.json"))));
    }

    [Fact]
    public void BuildsAndCommentsOnPullRequests()
    {
        var template = Synth((stack, props) => {});
        Assert.Equal(new[] { "startBuild", "comment" }, Regex.Matches(template, "\"Handler\":\"index.(\\w+)\"").Select(m => m.Groups[1].Value));
        Assert.Equal(2, Regex.Matches(template, "AWS::Events::Rule").Count);
        Assert.Contains("\"event\":[\"pullRequestCreated\",\"pullRequestSourceBranchUpdated\"]", template);
        Assert.Contains("\"PROJECT_NAME\":{\"Ref\":\"Project", template);
        Assert.Contains("service-role/AWSLambdaBasicExecutionRole", template);
        Assert.Contains("\"Statement\":[{\"Action\":\"codebuild:StartBuild\",\"Effect\":\"Allow\",\"Resource\":{\"Fn::GetAtt\":[\"ProjectC78D97AD\",\"Arn\"]}},"
            + "{\"Action\":\"codecommit:PostCommentForPullRequest\",\"Effect\":\"Allow\",\"Resource\":{\"Fn::GetAtt\":[\"Repo02AC86CF\",\"Arn\"]}}]", template);
    }

    [Fact]
    public void EnforceApprovalApprovesOrRevokesByTheBuildResult()
    {
        var template = Synth((stack, props) => props.EnforceApproval = true);
        Assert.Contains("\"Handler\":\"index.approve\"", template);
        Assert.Contains("\"Action\":[\"codecommit:GetPullRequest\",\"codecommit:UpdatePullRequestApprovalState\"]", template);
        Assert.Contains("\"build-status\":[\"SUCCEEDED\",\"FAILED\"]", template);
    }

    [Theory]
    [InlineData("/ci/team", "{\"SOURCE_EMAIL_PARAM\":\"/ci/from\",\"NOTIFICATION_EMAIL_PARAM\":\"/ci/team\"}")]
    [InlineData(null, "{\"SOURCE_EMAIL_PARAM\":\"/ci/from\"}")]
    public void EmailSettingsEmailOnFailedBuilds(string notification, string variables)
    {
        var template = Synth((stack, props) =>
            props.BuildFailureEmailSettings = new BuildFailureEmailProps { SourceEmailParam = "/ci/from", NotificationEmailParam = notification });
        Assert.Contains(variables + "},\"Handler\":\"index.email\"", template);
        Assert.Contains("\"build-status\":[\"FAILED\"]", template);
        Assert.Contains(":parameter/ci/from", template);
        Assert.Equal(notification != null, template.Contains(":parameter/ci/team"));
        Assert.All(new[] { "ssm:GetParameters", "codecommit:GetCommit", "ses:SendEmail" }, action => Assert.Contains($"\"{action}\"", template));
    }

    [Fact]
    public void GivenLambdaRoleIsUsedAndNoneIsMade()
    {
        var template = Synth((stack, props) =>
            props.LambdaRole = new Role(stack, "Given", new RoleProps { AssumedBy = new ServicePrincipal("lambda.amazonaws.com") }));
        Assert.DoesNotContain("BuilderRole", template);
        Assert.Contains("\"Role\":{\"Fn::GetAtt\":[\"Given", template);
        Assert.Contains("\"Roles\":[{\"Ref\":\"Given", template);
    }

    [Fact]
    public void MissingRepoIsRefused()
    {
        var error = Assert.Throws<ArgumentException>(() => Synth((stack, props) => props.Repo = null));
        Assert.Contains("required property 'repo'", error.Message);
    }
}
