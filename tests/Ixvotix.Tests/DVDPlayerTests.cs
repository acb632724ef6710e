/*
 * Checks that a DVDPlayer built the way a designer builds it, with settings and handlers given
 * between BeginInit and EndInit, is backed by an engine object that the Access calls reach by
 * handle. The tests compare handles to show that the player's managed property objects wrap the
 * engine's own objects. They drive the player both through its members and through Access, and
 * each test disposes the player in a finally block.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Ixvotix.VideoLab;
using Vcl.Native;
using Xunit;

namespace Ixvotix.Tests
{
	public class DVDPlayerTests
	{
		/// <summary>
		/// A root as a designer makes one.
		/// </summary>
		class Form : Component
		{
			public DVDPlayer player1;
		}

		/// <summary>
		/// The player as a designer makes it: settings and handlers given between BeginInit and
		/// EndInit.
		/// </summary>
		static Form Open( DVDDomainChangeNotify aDomainChange )
		{
			Form Root = new Form();
			Root.player1 = new DVDPlayer( Root );
			( (ISupportInitialize)Root.player1 ).BeginInit();
			Root.player1.Path = "D:\\VIDEO_TS";
			Root.player1.Audio.ParentalLevel.Level = 3;
			DVDKaraokeModeSettings Karaoke = new DVDKaraokeModeSettings();
			// The karaoke settings object is built apart and assigned whole, and the first test
			// then reads mode 2 from the engine's KaraokeMode object.
			Karaoke.Mode = new DVDKaraokeMode( 2 );
			Root.player1.Audio.KaraokeMode = Karaoke;
			// A null handler is skipped, so tests that do not listen for domain changes call
			// Open(null).
			if( aDomainChange != null )
				Root.player1.DomainChange += aDomainChange;

			( (ISupportInitialize)Root.player1 ).EndInit();
			return Root;
		}

		[Fact]
		public void PlayerOpensWithItsPropertyObjectsReachesTheEngineAndHearsItsEvents()
		{
			List<string> Heard = new List<string>();
			object Sender = null;
			// The handler records its sender and the domain number, so raising domain 3 later
			// shows up as "domain 3" with the player as sender.
			Form Root = Open( ( s, a ) => { Sender = s; Heard.Add( "domain " + (int)a.Domain ); } );
			try
			{
				int Player = Root.player1.Get_Own_Handle();
				Assert.Equal( "TVLDVDPlayer", Access.VCL_GetClassName( Player ) );
				Assert.Equal( "D:\\VIDEO_TS", Access.VCL_GetStringProperty( Player, "Path" ) );
				int Audio = Access.VCL_GetObjectProperty( Player, "Audio" );
				// The handles are equal, so the managed Audio object is the engine's Audio object
				// and not a separate one.
				Assert.Equal( Audio, Root.player1.Audio.Get_Own_Handle() );
				Assert.Equal( 3u, Access.VCL_GetCardinalProperty( Access.VCL_GetObjectProperty( Audio, "ParentalLevel" ), "Level" ) );
				Assert.Equal( 2, Access.VCL_GetIntegerProperty( Access.VCL_GetObjectProperty( Audio, "KaraokeMode" ), "Mode" ) );
				Assert.Equal( Access.VCL_GetObjectProperty( Audio, "AudioStreams" ), Root.player1.Audio.AudioStreams.Get_Own_Handle() );
				Assert.Equal( Access.VCL_GetObjectProperty( Player, "Titles" ), Root.player1.Titles.Get_Own_Handle() );
				Assert.Equal( Access.VCL_GetObjectProperty( Player, "Volume" ), Root.player1.Volume.Get_Own_Handle() );
				Assert.Equal( Access.VCL_GetObjectProperty( Access.VCL_GetObjectProperty( Player, "Menu" ), "Languages" ), Root.player1.Menu.Languages.Get_Own_Handle() );
				// Before Open is called, both counts read zero.
				Assert.Equal( 0u, Root.player1.Titles.Count );
				Assert.Equal( 0u, Root.player1.Volume.TitleCount );

				Root.player1.Open();
				Assert.Equal( 1, Access.VCL_GetIntegerProperty( Player, "Opened" ) );
				Root.player1.Start();
				Assert.True( Root.player1.Running );
				Root.player1.Stop();
				Assert.False( Root.player1.Running );

				// This handler is attached after EndInit, so the raise below checks that a handler
				// added late is also heard.
				Root.player1.DVDError += ( s, a ) => Heard.Add( "error " + (int)a.Error + " " + a.Data );
				// Each raise returns true because a handler is attached. Heard then holds the
				// entries in raise order, with error 2 and data 7 giving "error 2 7".
				Assert.True( Access.VCL_RaiseEvent( Player, "OnDomainChange", (DVDDomain)3 ) );
				Assert.True( Access.VCL_RaiseEvent( Player, "OnDVDError", (DVDError)2, 7 ) );
				Assert.Equal( new[] { "domain 3", "error 2 7" }, Heard );
				Assert.Same( Root.player1, Sender );
			}
			finally
			{
				Root.player1.Dispose();
			}
		}

		[Fact]
		public void AParentalLevelGivenNoSourceStillHasItsLevelAndCountry()
		{
			Form Root = new Form();
			Root.player1 = new DVDPlayer( Root );
			( (ISupportInitialize)Root.player1 ).BeginInit();
			// ParentalLevel is set to null during initialization, yet the lines below still find
			// Level and Country objects tied to the engine.
			Root.player1.ParentalLevel = null;
			( (ISupportInitialize)Root.player1 ).EndInit();
			try
			{
				// The level 4 written here is read back from the engine as the cardinal 4u.
				Root.player1.ParentalLevel.Level.Level = 4;
				int Settings = Access.VCL_GetObjectProperty( Root.player1.Get_Own_Handle(), "ParentalLevel" );
				Assert.Equal( 4u, Access.VCL_GetCardinalProperty( Access.VCL_GetObjectProperty( Settings, "Level" ), "Level" ) );
				Assert.Equal( Access.VCL_GetObjectProperty( Settings, "Country" ), Root.player1.ParentalLevel.Country.Get_Own_Handle() );
			}
			finally
			{
				Root.player1.Dispose();
			}
		}

		[Fact]
		public void APropertyObjectsCallbackIsRegisteredOnlyWhileAHandlerIsAttached()
		{
			Form Root = Open( null );
			try
			{
				int Karaoke = Root.player1.Audio.KaraokeMode.Get_Own_Handle();
				List<bool> Heard = new List<bool>();
				DVDAvailableNotify Handler = ( s, a ) => Heard.Add( a.Available );
				// With no handler attached the raise returns false. Attaching a handler makes it
				// true, and detaching it makes it false again, so only one value, true, is
				// recorded.
				Assert.False( Access.VCL_RaiseEvent( Karaoke, "OnAvailable", true ) );
				Root.player1.Audio.KaraokeMode.Available += Handler;
				Assert.True( Access.VCL_RaiseEvent( Karaoke, "OnAvailable", true ) );
				Root.player1.Audio.KaraokeMode.Available -= Handler;
				Assert.False( Access.VCL_RaiseEvent( Karaoke, "OnAvailable", false ) );
				Assert.Equal( new[] { true }, Heard );
			}
			finally
			{
				Root.player1.Dispose();
			}
		}

		[Fact]
		public void TheTitlesAreTheItemsTheEngineHolds()
		{
			Form Root = Open( null );
			try
			{
				int Titles = Access.VCL_GetObjectProperty( Root.player1.Get_Own_Handle(), "Titles" );
				// The items are added on the engine side. The managed Titles collection then
				// counts 2, and index 1 holds the second item's handle.
				Access.VCL_AddCollectionItem( Titles, -1 );
				int Second = Access.VCL_AddCollectionItem( Titles, -1 );
				Assert.Equal( 2u, Root.player1.Titles.Count );
				DVDTitle Title = Root.player1.Titles[ 1 ];
				Assert.Equal( Second, Title.Get_Own_Handle() );
				Assert.Equal( Access.VCL_GetObjectProperty( Second, "Chapters" ), Title.Chapters.Get_Own_Handle() );
				Assert.True( Title.Play() );
				Assert.Equal( 1, Access.VCL_GetIntegerProperty( Second, "Playing" ) );
			}
			finally
			{
				Root.player1.Dispose();
			}
		}
	}
}
