/*
 * Console entry point for running a crawl from the command line. It checks the local license
 * first, then prints usage if there are no arguments or the first is "/?". Otherwise it builds a
 * project from the arguments and sets up a Windsor container as the global service locator. It
 * resumes the crawl if saved project state exists and was not aborted. Plugins and MIME types are
 * loaded only once a spider has been created, and the spider then runs to completion before the
 * container is disposed.
 */
using Garsalix.Net.NCollector.Core;
using Garsalix.Net.NCollector.Core.Spider;
using Garsalix.Utils;
using Garsalix.Utils.Interfaces;
using Castle.Windsor;
using CommonServiceLocator.WindsorAdapter;
using CommonServiceLocator;
using NCollector.Helper;
using NCollector.License;
using NCollectorStudio.ProjectSchema.v01;
using NCollectorStudio.Repository;
using NCollectorStudio.Repository.Core;
using Nito.AsyncEx;
using System;

namespace Garsalix.Net.NCollector.ConsoleApplication
{
    public class Program
    {
        private const string _headerText = @"**************************************************************
*      NCollector Studio Console by Garsalix Software         *
*    Copyright 2009-2016 - http://www.garsalix-software.example   *
**************************************************************

";

        private const string SIMPLE_HELP_TEXT = @"usage: ncconsole.exe -load=filename

Examples:
ncconsole -load=""c:\projects\example.wrp""";

        private static void Main(string[] args)
        {
            Log.InitializeLogFactory(new Log4NetLogFactory(), true);

            try
            {
                // Any exception from creating the validator or from the assertion counts as an
                // invalid license, and the program ends before the arguments are read.
                LicensingDescription.CreateLicenseValidator(LicensingDescription.LocalLicenseFile).AssertValidLicense();
            }
            catch (Exception)
            {
                Console.WriteLine("The installed license is not valid.");
                return;
            }

            // Only the first argument is checked for "/?", so "/?" given later is passed on to the
            // project factory.
            if (args.Length == 0 || args[0].Equals("/?"))
            {
                Console.WriteLine(_headerText + SIMPLE_HELP_TEXT);

                return;
            }

            var project = ProjectFactory.InitializeWebRipperProjectFromCommandLineArguments(args);

            if (project != null)
            {
                var container = new WindsorContainer();
                // The provider lambda wraps the same container in a new adapter on each call, so
                // later registrations are still visible through the locator.
                ServiceLocator.SetLocatorProvider(() => new WindsorServiceLocator(container));

                container.Register(Castle.MicroKernel.Registration.Component.For<ICallstackReporter>().ImplementedBy<CallstackReporter>().LifeStyle.Singleton);

                var resume = false;

                // State is read from the project's target folder. No saved state, or an Aborted
                // status, means a fresh New run, while any other saved status continues the
                // earlier crawl.
                var projectState = new ProjectStateRepository(project.TargetFolder).Load();

                if (projectState != null && projectState.Status != ProjectStatus.Aborted)
                {
                    resume = true;
                }

                var spider = SpiderFactory.CreateSpiderFromProject(project, resume ? SpiderRunMode.Continue : SpiderRunMode.New);

                if (spider != null)
                {
                    // Plugins are registered into the same container that backs the service
                    // locator.
                    PluginFactory.Initialize("configuration/plugins.xml", "plugins/", container);
                    MimeHelper.Init("configuration/mimetypes.txt");

                    // AsyncContext.Run blocks Main until the spider's task finishes, running its
                    // continuations on this thread.
                    AsyncContext.Run(async () => await spider.Run());
                }
                else
                {
                    Console.WriteLine("Unable to create spider, please review your commandline-parameters!");
                }

                container.Dispose();
            }
            else
            {
                Console.WriteLine("Unable to create project, please review your commandline-parameters!");
            }
        }
    }
}
