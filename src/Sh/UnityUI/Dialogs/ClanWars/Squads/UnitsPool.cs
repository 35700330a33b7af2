// The clan-war squad views use Sh.UnityUI.UnitsPool (src/Sh/UnityUI/UnitsPool.cs), which this namespace
// reaches through its parent namespaces. An older copy of that pool lived here under the same
// name; it shadowed the shared one for the squad views, whose callers pass the shared pool, so it
// was removed. This file can be taken out of the build.
