// Synthesizes a repository, a project and a PullRequestBuilder into CDK_OUTDIR (or cdk.out); prints the resources.
using System;
using System.IO;
using System.Text.Json;
using Amazon.CDK;
using Amazon.CDK.AWS.CodeBuild;
using Amazon.CDK.AWS.CodeCommit;
using CdkPullRequestBuilder;

// Done before the App is created, since the App takes its output folder from CDK_OUTDIR; a missing
// or relative value becomes absolute against the current directory, e.g. unset gives
// <cwd>/cdk.out.
Environment.SetEnvironmentVariable("CDK_OUTDIR", Path.GetFullPath(Environment.GetEnvironmentVariable("CDK_OUTDIR") ?? "cdk.out"));
var app = new App();
var stack = new Stack(app, "PullRequestBuilderExample");
var repo = new Repository(stack, "Repo", new RepositoryProps { RepositoryName = "example" });
var project = new Project(stack, "Project", new ProjectProps { Source = Source.CodeCommit(new CodeCommitSourceProps { Repository = repo }) });
new PullRequestBuilder(stack, "Builder", new PullRequestBuilderProps
{
    Repo = repo, Project = project, EnforceApproval = true,
    BuildFailureEmailSettings = new BuildFailureEmailProps { SourceEmailParam = "/ci/from", NotificationEmailParam = "/ci/team" },
});

// The file name follows the stack id given above, so renaming the stack means changing it here
// too.
var template = Path.Combine(app.Synth().Directory, "PullRequestBuilderExample.template.json");
Console.WriteLine(template);
// Each line is the resource Type padded to 28 characters, then its logical id from the template's
// Resources object.
foreach (var resource in JsonDocument.Parse(File.ReadAllText(template)).RootElement.GetProperty("Resources").EnumerateObject())
    Console.WriteLine($"{resource.Value.GetProperty("Type").GetString(),-28} {resource.Name}");
