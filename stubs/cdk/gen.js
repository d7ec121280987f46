// Stand-in for the CDK v1 .NET packages: for each jsii module in node_modules, a project in out/ that embeds its npm
// tarball, with the bindings here named by its package id; out/all.proj builds them, dependencies first.
const fs = require('fs'), { execSync } = require('child_process');
const root = `${__dirname}/../../node_modules`, out = `${__dirname}/out`, modules = {}, order = [];
for (const dir of fs.readdirSync(root).flatMap(n => n[0] === '@' ? fs.readdirSync(`${root}/${n}`).map(m => `${n}/${m}`) : [n])) {
  const file = `${root}/${dir}/.jsii`;
  if (fs.existsSync(file)) { const j = JSON.parse(fs.readFileSync(file)); modules[j.name] = { ...j.targets.dotnet, version: j.version, deps: Object.keys(j.dependencies || {}) }; }
}
const visit = (name) => order.includes(name) || (modules[name].deps.forEach(visit), order.push(name));
Object.keys(modules).forEach(visit);

fs.mkdirSync(`${out}/tgz`, { recursive: true });
execSync(`npm pack --silent --pack-destination "${out}/tgz" ${order.map(n => `${n}@${modules[n].version}`).join(' ')}`);
for (const name of order) {
  const m = modules[name], deps = m.deps.map(d => modules[d]), stub = `${__dirname}/${m.packageId}.cs`;
  const tgz = `${name.replace('@', '').replace('/', '-')}-${m.version}.tgz`;
  fs.mkdirSync(`${out}/${m.packageId}`, { recursive: true });
  fs.writeFileSync(`${out}/${m.packageId}/Anchor.cs`, `[assembly: Amazon.JSII.Runtime.Deputy.JsiiAssembly("${name}", "${m.version}", "${tgz}")]
namespace ${m.namespace}.Internal.DependencyResolution { public class Anchor { public Anchor() {
${deps.map(d => `new ${d.namespace}.Internal.DependencyResolution.Anchor();`).join('\n')}
} } }`);
  fs.writeFileSync(`${out}/${m.packageId}/${m.packageId}.csproj`, `<Project Sdk="Microsoft.NET.Sdk">
<PropertyGroup><OutDir>../bin/</OutDir></PropertyGroup>
<ItemGroup><EmbeddedResource Include="../tgz/${tgz}" />${fs.existsSync(stub) ? `<Compile Include="${stub}" />` : ''}
${deps.map(d => `<Reference Include="../bin/${d.packageId}.dll" Private="false" />`).join('\n')}
</ItemGroup></Project>`);
}
const projects = order.map(n => `${modules[n].packageId}/${modules[n].packageId}.csproj`).join(';');
fs.writeFileSync(`${out}/all.proj`, `<Project DefaultTargets="Build">
<Target Name="Restore"><MSBuild Projects="${projects}" Targets="Restore" /></Target>
<Target Name="Build"><MSBuild Projects="${projects}" Targets="Build" /></Target></Project>`);
