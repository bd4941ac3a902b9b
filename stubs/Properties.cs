// Lets the tests and the start read what the stand-ins hold (what was played, drawn, tweened).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo ("Game.Tests")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo ("example")]
