// Namespaces that using lines name and that hold nothing the program uses.
namespace Ucd { }
namespace ucd { }
namespace PluginBase { }
