using Xunit;

public class StartTests
{
    [Fact]
    public void MainWindowOpensOnTheSettings()
    {
        // A new main window shows the profile with a Limit of 100, not the 250 of the settings
        // tests.
        using (MainForm form = new MainForm(new AppConfig()))
        {
            form.Show();
            Assert.True(form.Visible);
            Assert.Equal(100, form.Profile().Limit());
        }
    }
}
