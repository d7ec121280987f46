/*
 * Each test builds an App with a stack named Test, a CodeCommit repository and a CodeBuild project
 * sourced from it, lets a lambda change the props, adds a PullRequestBuilder and synthesizes. The
 * template comes back as compact single-line JSON, so every check is a substring or regex match
 * that depends on the exact key order and spacing of that output. Cases cover default handlers and
 * permissions, approval, failure emails, a supplied Lambda role and a missing repository.
 */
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
    /// <summary>
    /// configure runs after Repo and Project are set but before the builder exists, so it can
    /// override or clear them; re-serializing the parsed file drops its indentation.
    /// </summary>
    static string Synth(Action<Stack, PullRequestBuilderProps> configure)
    {
        var app = new App();
        var stack = new Stack(app, "Test");
        var repo = new Repository(stack, "Repo", new RepositoryProps { RepositoryName = "repo" });
        var props = new PullRequestBuilderProps { Repo = repo, Project = new Project(stack, "Project",
            new ProjectProps { Source = Source.CodeCommit(new CodeCommitSourceProps { Repository = repo }) }) };
        configure(stack, props);
        new PullRequestBuilder(stack, "Builder", props);
        return JsonSerializer.Serialize(JsonDocument.Parse(File.ReadAllText(app.Synth().Directory + "/Test.template.json")));
    }

    [Fact]
    public void BuildsAndComments()
    {
        var template = Synth((stack, props) => {});
        // Collects handler names from every index.X match in template order; the default setup
        // must yield exactly startBuild then comment, so no approve or email function.
        Assert.Equal("startBuild comment", string.Join(" ", Regex.Matches(template, "index.(\\w+)").Select(m => m.Groups[1])));
        Assert.Contains("\"event\":[\"pullRequestCreated\",\"pullRequestSourceBranchUpdated\"]", template);
        Assert.Contains("\"PROJECT_NAME\":{\"Ref\":\"Project", template);
        Assert.Contains("AWSLambdaBasicExecutionRole", template);
        // [^]]+ keeps each gap inside one array, so this pins the statement order: StartBuild on
        // the project's Arn, then PostCommentForPullRequest on the repo's Arn, followed with no ]
        // between by BuilderRole.
        Assert.Matches("\\[{\"Action\":\"codebuild:StartBuild\"[^]]+\"Project\\w+\",\"Arn\"]}},{\"Action\":\"codecommit:PostCommentForPullRequest\""
            + "[^]]+\"Repo\\w+\",\"Arn\"]}}],[^]]+BuilderRole", template);
    }

    [Fact]
    public void EnforceApproval()
    {
        var template = Synth((stack, props) => props.EnforceApproval = true);
        Assert.Contains("index.approve", template);
        Assert.Contains("[\"codecommit:GetPullRequest\",\"codecommit:UpdatePullRequestApprovalState\"]", template);
        Assert.Contains("\"build-status\":[\"SUCCEEDED\",\"FAILED\"]", template);
    }

    [Theory]
    [InlineData("/team", ",\"NOTIFICATION_EMAIL_PARAM\":\"/team\"")]
    [InlineData(null, "")]
    public void EmailSettings(string notification, string variables)
    {
        var template = Synth((stack, props) =>
            props.BuildFailureEmailSettings = new BuildFailureEmailProps { SourceEmailParam = "/from", NotificationEmailParam = notification });
        Assert.Contains("{\"SOURCE_EMAIL_PARAM\":\"/from\"" + variables + "}},\"Handler\":\"index.email\"", template);
        Assert.Contains("\"build-status\":[\"FAILED\"]", template);
        Assert.Equal(notification != null, template.Contains(":parameter/team"));
        Assert.All(new[] { "ssm:GetParameters", "codecommit:GetCommit", "ses:SendEmail" }, action => Assert.Contains(action, template));
    }

    [Fact]
    public void GivenLambdaRole()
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
        // The throw comes from constructing the builder, before synthesis starts.
        var error = Assert.Throws<ArgumentException>(() => Synth((stack, props) => props.Repo = null));
        Assert.Contains("required property 'repo'", error.Message);
    }
}
