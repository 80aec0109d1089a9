using System;
using System.Collections.Generic;


namespace QualaTro.Algor.Utils
{
  /// <summary>
  /// Dostęp do FolderController'a w celu dodawania paneli, itp.
  /// </summary>
  public interface IFolderController
  {
    /// <summary>
    /// Otwarcie okna.
    /// </summary>
    void Open();
         
    /// <summary>
    /// Raised before an email is sent from the folder window, with the message details in
    /// BeforeEmailSendArgs.
    /// </summary>
    event System.Action<BeforeEmailSendArgs> BeforeEmailSend;
    /// <summary>
    /// Eventa przypisujemy do metody która automatycznie zostanie wykonana wraz z inicjalizacją FolderController'a.
    /// </summary>
    event System.Action Initialized;
    /// <summary>
    /// Dodanie separatora do FolderController'a.
    /// </summary>
    void AddSeparator();
    /// <summary>
    /// Dodanie button'a do FolderController'a.
    /// </summary>
    /// <param name="text">Tekst na button'ie.</param>
    /// <param name="image">Ikonka button'a.</param>
    /// <param name="handler">Funkcja która zostanie uruchomiona po kliknięciu w button dodany do FolderController'a.</param>
    void AddButton(string text, string image, EventHandler handler);

    /// <summary>
    /// Set of checked file names; being a HashSet, each name appears at most once and order is not
    /// kept.
    /// </summary>
    HashSet<string> CheckedFiles { get; }
  }
}
