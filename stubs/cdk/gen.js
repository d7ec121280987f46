// Stand-in for the CDK v1 .NET packages, which NuGet does not serve here: for every jsii module in node_modules,
// a C# project under out/ that embeds the module's npm tarball, so the real CDK JavaScript does the work. The
// bindings beside this file, named by package id, go into their module's project; out/all.proj builds them in order.
const fs = require('fs'), path = require('path'), { execSync } = require('child_process');
const nodeModules = path.join(__dirname, '../../node_modules'), out = path.join(__dirname, 'out'), modules = {}, order = [];
for (const dir of fs.readdirSync(nodeModules).flatMap(n => n[0] === '@' ? fs.readdirSync(path.join(nodeModules, n)).map(m => `${n}/${m}`) : [n])) {
  const file = path.join(nodeModules, dir, '.jsii');
  if (fs.existsSync(file)) { const j = JSON.parse(fs.readFileSync(file)); modules[j.name] = { ...j.targets.dotnet, version: j.version, deps: Object.keys(j.dependencies || {}) }; }
}
const visit = (name) => { if (!order.includes(name)) { modules[name].deps.forEach(visit); order.push(name); } };
Object.keys(modules).forEach(visit);

fs.mkdirSync(path.join(out, 'tgz'), { recursive: true });
execSync(`npm pack --silent --pack-destination "${out}/tgz" ${order.map(n => `${n}@${modules[n].version}`).join(' ')}`);
for (const name of order) {
  const m = modules[name], deps = m.deps.map(d => modules[d]), dir = path.join(out, m.packageId), stub = path.join(__dirname, `${m.packageId}.cs`);
  const tgz = `${name.replace('@', '').replace('/', '-')}-${m.version}.tgz`;
  fs.mkdirSync(dir, { recursive: true });
  fs.writeFileSync(path.join(dir, 'Anchor.cs'), `[assembly: Amazon.JSII.Runtime.Deputy.JsiiAssembly("${name}", "${m.version}", "${tgz}")]
namespace ${m.namespace}.Internal.DependencyResolution { public class Anchor { public Anchor() {
${deps.map(d => `new ${d.namespace}.Internal.DependencyResolution.Anchor();`).join('\n')}
} } }
`);
  fs.writeFileSync(path.join(dir, `${m.packageId}.csproj`), `<Project Sdk="Microsoft.NET.Sdk">
  <PropertyGroup><OutputPath>../bin/</OutputPath><AppendTargetFrameworkToOutputPath>false</AppendTargetFrameworkToOutputPath></PropertyGroup>
  <ItemGroup>
    <EmbeddedResource Include="../tgz/${tgz}" />
${fs.existsSync(stub) ? `    <Compile Include="${stub}" />\n` : ''}${deps.map(d => `    <Reference Include="../bin/${d.packageId}.dll" Private="false" />\n`).join('')}  </ItemGroup>
</Project>
`);
}
const projects = order.map(n => `${modules[n].packageId}/${modules[n].packageId}.csproj`).join(';');
fs.writeFileSync(path.join(out, 'all.proj'), `<Project DefaultTargets="Build">
  <Target Name="Restore"><MSBuild Projects="${projects}" Targets="Restore" /></Target>
  <Target Name="Build"><MSBuild Projects="${projects}" Targets="Build" /></Target>
</Project>
`);
