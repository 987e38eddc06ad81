using System;
using System.Windows;

namespace BradaVan.Radius.Client.Main.GuiFramework;

public partial class About : Window
{
    public About()
    {
        // The end year comes from the local clock when the window is created.
        CopyrightText = $"(C) 2018-{DateTime.Now.Year} BradaVan Corporation";
        InitializeComponent();
        DataContext = this;
    }

    public string CopyrightText { get; }
}
