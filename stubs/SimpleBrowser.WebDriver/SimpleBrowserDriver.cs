// Stand-in for SimpleBrowser.WebDriver's headless SimpleBrowserDriver, which no registry here serves:
// Selenium's ChromeDriver drives Debian's chromium through chromium-driver in its place.
using System;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;

namespace SimpleBrowser.WebDriver
{
    public class SimpleBrowserDriver : ChromeDriver, IWebDriver
    {
        // One chromedriver for every driver of the run; disposing it closes all their browsers.
        private static readonly ChromeDriverService Service = StartService();

        public SimpleBrowserDriver() : base(Service, HeadlessOptions())
        {
        }

        // The title as the page writes it, leading and trailing spaces kept.
        string IWebDriver.Title => (string)ExecuteScript("return document.querySelector('title').textContent");

        private static ChromeDriverService StartService()
        {
            var service = ChromeDriverService.CreateDefaultService("/usr/bin/chromedriver");
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => service.Dispose();
            return service;
        }

        private static ChromeOptions HeadlessOptions()
        {
            var options = new ChromeOptions { BinaryLocation = "/usr/bin/chromium" };
            options.AddArguments("--headless", "--no-sandbox");
            return options;
        }
    }
}
