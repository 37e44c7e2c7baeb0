// Stand-in for SimpleBrowser.WebDriver's headless SimpleBrowserDriver, which no registry here serves:
// Selenium's ChromeDriver drives Debian's chromium through chromium-driver in its place.
using System;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;

namespace SimpleBrowser.WebDriver
{
    public class SimpleBrowserDriver : ChromeDriver, IWebDriver
    {
        // Each driver has its own chromedriver, which Quit ends with its browser.
        public SimpleBrowserDriver() : base(StartService(), HeadlessOptions())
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
