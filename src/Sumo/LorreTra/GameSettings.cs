/*
 * Holds the game-related part of a profile: a flag, a folder string and three string lists, each
 * set non-null by the constructor. Default() builds the stock instance by running that constructor
 * through an object initializer and then putting in a filled PopulateIgnoreList, so every other
 * property keeps its constructor value. Profile.Default() takes its GameSettings from here, while
 * a plain new Profile() gets the empty constructor version.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
namespace Sumo.LorreTra
{
    public class GameSettings
    {
        /// <summary>
        /// Sets every property to a non-null empty value so code reading a fresh instance can
        /// enumerate or add to the lists without null checks; being public and parameterless, it
        /// also meets XmlSerializer's need for such a constructor.
        /// </summary>
        public GameSettings()
        {
            // An empty string rather than null, so string operations on GameFolder work before any
            // folder is set.
            this.GameFolder = string.Empty;
            this.GameProfileEnabled = false;
            this.GameWhiteList = new List<string>();
            this.GameBlackList = new List<string>();

            // Default() discards this empty list and assigns its own, while a plain new
            // GameSettings() keeps it empty.
            this.PopulateIgnoreList = new List<string>();
        }

        public bool GameProfileEnabled { get; set; }
        public string GameFolder { get; set; }
        /// <summary>
        /// The setters accept null, so the non-null state the constructor gives these lists lasts
        /// only until a caller assigns null.
        /// </summary>
        public List<string> GameWhiteList { get; set; }
        public List<string> GameBlackList { get; set; }
        public List<string> PopulateIgnoreList { get; set; }

        #region Stock Values
        /// <summary>
        /// Builds a new instance on each call, so a caller may change the result and its lists
        /// without affecting later defaults.
        /// </summary>
        public static GameSettings Default()
        {
            // The object initializer runs after the constructor, so GameFolder stays empty,
            // GameProfileEnabled stays false and both other lists stay empty; only
            // PopulateIgnoreList is overwritten. Each entry is whatever StringLookup.ip returns
            // for its integer argument, stored in the order listed, and List<string> keeps
            // duplicates, so nothing here removes repeated results.
            var settings = new GameSettings { PopulateIgnoreList = new List<string> {
                StringLookup.ip(-508163309),
                StringLookup.ip(-508163349),
                StringLookup.ip(-508163332),
                StringLookup.ip(-508163338),
                StringLookup.ip(-508163382),
                StringLookup.ip(-508163362),
                StringLookup.ip(-508163373),
                StringLookup.ip(-508163417),
                StringLookup.ip(-508163403),
                StringLookup.ip(-508163447),
                StringLookup.ip(-508163428),
                StringLookup.ip(-508163439),
                StringLookup.ip(-508163488),
                StringLookup.ip(-508163465),
                StringLookup.ip(-508163515),
                StringLookup.ip(-508163489),
                StringLookup.ip(-508163539),
                StringLookup.ip(-508163546),
                StringLookup.ip(-508163529),
                StringLookup.ip(-508163573),
                StringLookup.ip(-508163554),
                StringLookup.ip(-508164626),
                StringLookup.ip(-508164611),
                StringLookup.ip(-508164618),
                StringLookup.ip(-508164661),
                StringLookup.ip(-508164642),
                StringLookup.ip(-508164654),
                StringLookup.ip(-508164700),
                StringLookup.ip(-508164677),
                StringLookup.ip(-508164728),
                StringLookup.ip(-508164707),
                StringLookup.ip(-508164719),
                StringLookup.ip(-508164758),
                StringLookup.ip(-508164744),
                StringLookup.ip(-508164791),
                StringLookup.ip(-508164771),
                StringLookup.ip(-508164781),
                StringLookup.ip(-508164831),
                StringLookup.ip(-508164806),
                StringLookup.ip(-508164855),
                StringLookup.ip(-508164836),
                StringLookup.ip(-508164845),
                StringLookup.ip(-508164896),
                StringLookup.ip(-508164873),
                StringLookup.ip(-508164918),
                StringLookup.ip(-508164903),
                StringLookup.ip(-508164909),
                StringLookup.ip(-508164954),
                StringLookup.ip(-508164933),
                StringLookup.ip(-508164977),
                StringLookup.ip(-508164963),
                StringLookup.ip(-508164973),
                StringLookup.ip(-508165023),
                StringLookup.ip(-508165001),
                StringLookup.ip(-508165051),
                StringLookup.ip(-508165032),
                StringLookup.ip(-508165076),
                StringLookup.ip(-508165088),
                StringLookup.ip(-508165065),
                StringLookup.ip(-508165110),
                StringLookup.ip(-508165090),
                StringLookup.ip(-508164116),
                StringLookup.ip(-508164127),
                StringLookup.ip(-508164111),
                StringLookup.ip(-508164156),
                StringLookup.ip(-508164136),
                StringLookup.ip(-508164180),
                StringLookup.ip(-508164192),
                StringLookup.ip(-508164169),
                StringLookup.ip(-508164215),
                StringLookup.ip(-508164193),
                StringLookup.ip(-508164243),
                StringLookup.ip(-508164255),
                StringLookup.ip(-508164236),
                StringLookup.ip(-508164281),
                StringLookup.ip(-508164268),
                StringLookup.ip(-508164310),
                StringLookup.ip(-508164295),
                StringLookup.ip(-508164340),
                StringLookup.ip(-508164349),
                StringLookup.ip(-508164331),
                StringLookup.ip(-508164376),
                StringLookup.ip(-508164353),
                StringLookup.ip(-508164368),
                StringLookup.ip(-508164415),
                StringLookup.ip(-508164394),
                StringLookup.ip(-508164437),
                StringLookup.ip(-508164420),
                StringLookup.ip(-508164431),
                StringLookup.ip(-508164473),
                StringLookup.ip(-508164459),
                StringLookup.ip(-508164504),
                StringLookup.ip(-508164482),
                StringLookup.ip(-508164531),
                StringLookup.ip(-508164541),
                StringLookup.ip(-508164522),
                StringLookup.ip(-508164576),
                StringLookup.ip(-508164553),
                StringLookup.ip(-508164598),
                StringLookup.ip(-508164584),
                StringLookup.ip(-508165651),
                StringLookup.ip(-508165664),
                StringLookup.ip(-508165641),
                StringLookup.ip(-508165685),
                StringLookup.ip(-508165668),
                StringLookup.ip(-508165674),
                StringLookup.ip(-508165718),
                StringLookup.ip(-508165697),
                StringLookup.ip(-508165748),
                StringLookup.ip(-508165758),
                StringLookup.ip(-508165741),
                StringLookup.ip(-508165786),
                StringLookup.ip(-508165776),
                StringLookup.ip(-508165820),
                StringLookup.ip(-508165794),
                StringLookup.ip(-508165806),
                StringLookup.ip(-508165854),
                StringLookup.ip(-508165874),
                StringLookup.ip(-508165885),
                StringLookup.ip(-508165872),
                StringLookup.ip(-508165920),
                StringLookup.ip(-508165903),
                StringLookup.ip(-508165942),
                StringLookup.ip(-508165922),
                StringLookup.ip(-508165972),
                StringLookup.ip(-508165984),
                StringLookup.ip(-508165962),
            } };

            // The caller owns the returned instance and the lists inside it.
            return settings;
        }
        #endregion

    }
}
