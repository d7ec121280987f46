// The library's example: a stack with a CodeCommit repository, a CodeBuild project built from it and a
// PullRequestBuilder, synthesized into CDK_OUTDIR (cdk.out when unset); prints the template's resources.
using System;
using System.IO;
using System.Text.Json;
using Amazon.CDK;
using Amazon.CDK.AWS.CodeBuild;
using Amazon.CDK.AWS.CodeCommit;
using CdkPullRequestBuilder;

var outdir = Path.GetFullPath(Environment.GetEnvironmentVariable("CDK_OUTDIR") ?? "cdk.out");
Environment.SetEnvironmentVariable("CDK_OUTDIR", outdir);
var app = new App();
var stack = new Stack(app, "PullRequestBuilderExample");
var repo = new Repository(stack, "Repo", new RepositoryProps { RepositoryName = "example" });
var project = new Project(stack, "Project", new ProjectProps { Source = Source.CodeCommit(new CodeCommitSourceProps { Repository = repo }) });
new PullRequestBuilder(stack, "Builder", new PullRequestBuilderProps
{
    Repo = repo, Project = project, EnforceApproval = true,
    BuildFailureEmailSettings = new BuildFailureEmailProps { SourceEmailParam = "/ci/from", NotificationEmailParam = "/ci/team" },
});
var template = Path.Combine(app.Synth().Directory, "PullRequestBuilderExample.template.json");
Console.WriteLine(template);
foreach (var resource in JsonDocument.Parse(File.ReadAllText(template)).RootElement.GetProperty("Resources").EnumerateObject())
    Console.WriteLine($"{resource.Value.GetProperty("Type").GetString(),-36} {resource.Name}");
