using System;

namespace SeltaRa { static class Program { [STAThread] static void Main() { } } }
