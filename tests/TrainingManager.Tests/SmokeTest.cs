using Xunit;
public class SmokeTest { [Fact] public void Panel() { Assert.NotNull(new Krypton.Toolkit.KryptonPanel()); } }
