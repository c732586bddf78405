using System.Runtime.CompilerServices;

// The tests call the game's own internal classes.
[assembly: InternalsVisibleTo("PrilaTro.Tests")]
